/*
 * Calls the IHello method named by args[1] on a new CHello and prints its result, with args[0] as
 * the operator acronym of the Login.
 */
using System;
using System.Linq;
using System.Reflection;
using CDNBase;
using CDNHlmn;
using csharp.activex.sample;

namespace OptimaHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            ILogin login = new Login(args[0]);
            MethodInfo metoda = typeof(IHello).GetMethod(args[1]);
            int i = 2;
            // Login, AdoSession and DokumentHaMag parameters take objects; every other parameter
            // takes the next argument from args[2] on, converted to its type.
            object[] parametry = metoda.GetParameters().Select(p =>
                p.ParameterType == typeof(ILogin) ? login :
                p.ParameterType == typeof(AdoSession) ? new AdoSession() :
                p.ParameterType == typeof(DokumentHaMag) ? new DokumentHaMag() :
                Convert.ChangeType(args[i++], p.ParameterType)).ToArray();
            Console.WriteLine(metoda.Invoke(new CHello(), parametry));
        }
    }
}
