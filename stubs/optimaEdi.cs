// Stand-in for the optimaEdi EDI application and its DokumentLibrary: each operation CHello starts only writes the operator, its name and its values.
using System;
using System.Windows.Forms;
using CDNBase;
using CDNHlmn;
using DokumentLibrary;

namespace DokumentLibrary
{
    public class Erp
    {
        public static Erp ERP;
        public ILogin Login;

        public static void Wypisz(string operacja, params object[] wartosci)
        {
            Console.WriteLine(ERP.Login.OperatorParam.Akronim + ": " + operacja + "(" + string.Join(", ", wartosci) + ")");
        }

        public void PolaczSql()
        {
            Wypisz("PolaczSql");
        }

        public void uruchomSchemat(int schemat, bool pokazform, bool pokazEkran, bool import, bool procedura, string parms)
        {
            Wypisz("uruchomSchemat", schemat, pokazform, pokazEkran, import, procedura, parms);
        }
    }

    public static class dsSchematyImportu
    {
        public static int getSchemat(int schematId)
        {
            return schematId;
        }
    }
}

namespace optimaEdi
{
    public class OptimaErp : Erp
    {
        public static void initLib(ILogin login)
        {
            Program.ERP = ERP = new OptimaErp { Login = login };
        }
    }

    public static class Program
    {
        public static object ERP;

        public static void checkConfig()
        {
            Erp.Wypisz("checkConfig");
        }
    }

    public static class ZebraProcesor
    {
        public static int ileKopi;
    }

    public class dsKsiegowosc
    {
        public enum RodzajImportu
        {
            Dekrety,
            RejestrVat
        }
    }

    public class dsDokumentOpt
    {
    }

    public class UstawieniaForm : Form
    {
        public UstawieniaForm()
        {
            Text = "Ustawienia";
        }
    }

    public class SymbolMapForm : Form
    {
        public SymbolMapForm()
        {
            Text = "Mapowanie symboli";
        }
    }

    public static class UruchomSchemat
    {
        public static void UruchomSchematZFormularza()
        {
            Erp.Wypisz("UruchomSchematZFormularza");
        }

        public static void FunkcjaUruchomSchemat(int schematId, bool pokazform, bool pokazEkran, bool import, bool procedura, dsDokumentOpt dokument, string parms)
        {
            Erp.Wypisz("FunkcjaUruchomSchemat", schematId, pokazform, pokazEkran, import, procedura, dokument, parms);
        }
    }

    public static class OperacjeStarter
    {
        public static void ImportEdi()
        {
            Erp.Wypisz("ImportEdi");
        }

        public static void DokumentZKolektoraKnt(int KntId)
        {
            Erp.Wypisz("DokumentZKolektoraKnt", KntId);
        }

        public static void DokumentZKolektoraObjekt(AdoSession Sesja, DokumentHaMag dokument)
        {
            Erp.Wypisz("DokumentZKolektoraObjekt", Sesja, dokument);
        }

        public static void EksportTowarow(int MagId, int PriceId, int GroupId, int PackageSize, bool fromRight)
        {
            Erp.Wypisz("EksportTowarow", MagId, PriceId, GroupId, PackageSize, fromRight);
        }

        public static void EksportDokPCM(int TrnId, int PriceId, bool showWind, string katalog, string Zaznaczenia)
        {
            Erp.Wypisz("EksportDokPCM", TrnId, PriceId, showWind, katalog, Zaznaczenia);
        }

        public static void Planuj()
        {
            Erp.Wypisz("Planuj");
        }

        public static void SzybkiImportPlanow()
        {
            Erp.Wypisz("SzybkiImportPlanow");
        }

        public static void WyslijSms(int ZlecId, bool potwierdzenie)
        {
            Erp.Wypisz("WyslijSms", ZlecId, potwierdzenie);
        }

        public static void ZlecenieSerwisowe(int ZlecId, string Zaznaczenia)
        {
            Erp.Wypisz("ZlecenieSerwisowe", ZlecId, Zaznaczenia);
        }

        public static void UprawnieniaSerwisowe()
        {
            Erp.Wypisz("UprawnieniaSerwisowe");
        }

        public static void UruchomImportZOdleglejBazy(int schematId)
        {
            Erp.Wypisz("UruchomImportZOdleglejBazy", schematId);
        }

        public static void ImpotujKsiegowosc(dsKsiegowosc.RodzajImportu rodzaj)
        {
            Erp.Wypisz("ImpotujKsiegowosc", rodzaj);
        }

        public static void realizujZamowienieNaKorekte(int zamId, bool zatwierdz)
        {
            Erp.Wypisz("realizujZamowienieNaKorekte", zamId, zatwierdz);
        }

        public static void pobierzIrealizujZamowienieKorekta()
        {
            Erp.Wypisz("pobierzIrealizujZamowienieKorekta");
        }

        public static void WydrukTrwale(int rok)
        {
            Erp.Wypisz("WydrukTrwale", rok);
        }

        public static void UruchomProcedure(string proc, string parms)
        {
            Erp.Wypisz("UruchomProcedure", proc, parms);
        }
    }
}
