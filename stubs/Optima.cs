// Stand-in for Comarch ERP Optima, the host program: only the parts of its COM API (CDNBase, CDNHlmn) that CHello uses.
namespace CDNBase
{
    public interface ILogin
    {
        Operator OperatorParam { get; }
    }

    public class Operator
    {
        public string Akronim;
    }

    public class Login : ILogin
    {
        public Login(string akronim)
        {
            OperatorParam = new Operator { Akronim = akronim };
        }

        public Operator OperatorParam { get; }
    }

    public class AdoSession
    {
    }
}

namespace CDNHlmn
{
    public class DokumentHaMag
    {
    }
}
