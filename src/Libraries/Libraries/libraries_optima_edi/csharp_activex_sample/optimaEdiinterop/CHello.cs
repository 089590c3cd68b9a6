/*
 * Exposes operations to COM callers through IHello. Each entry point first hands the caller's
 * ILogin to OptimaErp.initLib, either directly or via UruchomSchematFunkcja, and then does one of
 * three things: forwards its arguments to a static routine of OperacjeStarter, UruchomSchemat or
 * the Erp object, or opens a modal form. The schema-running methods also call PolaczSql on the ERP
 * object after initLib, so that order must be kept. Apart from ShowDialog, which returns 0, every
 * method returns a fixed status string that does not reflect what the called routine did. Some
 * methods also show a message box containing the operator's Akronim.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CDNBase;
using DokumentLibrary;
using optimaEdi;
using CDNHlmn;

namespace csharp.activex.sample
{
    /// <summary>
    /// ClassInterfaceType.None together with ComDefaultInterface means COM clients see only
    /// IHello's members. The fixed Guid and ProgId are what registration and late-bound creation
    /// rely on, so changing them breaks existing registrations.
    /// </summary>
    [Guid("873355E1-2D0D-476f-9BEF-C7E645024C32")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IHello))]
    [ProgId("csharpAx.CHello")]
    [ComVisible(true)]
    public class CHello: IHello
    {
        #region IHello Members

        /// <summary>
        /// MessageBox.Show is modal, so the status string is returned only after the user closes
        /// the box. The box reads the operator's Akronim from the same login that was passed to
        /// initLib.
        /// </summary>
        public string Hello(ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);

            OperacjeStarter.ImportEdi();            

            MessageBox.Show("Operacja Zakończona. Login:  " + login.OperatorParam.Akronim, "");
            return "Operacja Zakończona";
        }

        /// <summary>
        /// The caller's msg is shown before the configuration check. checkConfig then runs before
        /// the settings form is built. The form is modal, and 0 is returned once it closes.
        /// </summary>
        public int ShowDialog(string msg, ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);
            MessageBox.Show(msg, "");

            optimaEdi.Program.checkConfig();
            UstawieniaForm form = new UstawieniaForm();
            form.ShowDialog();
                       
            return 0;
        }

        public string ImportKolektor(ILogin login, int KntId)
        {
            OptimaErp.initLib(login);

            OperacjeStarter.DokumentZKolektoraKnt(KntId);

            MessageBox.Show("Operacja Importu z kolektora Zakończona. Login:  " + login.OperatorParam.Akronim, "");
            return "Operacja Zakończona";
        }

        public string ImportKolektorObject(ILogin login, CDNBase.AdoSession Sesja, DokumentHaMag dokument)
        {
            OptimaErp.initLib(login);
            
            OperacjeStarter.DokumentZKolektoraObjekt(Sesja, dokument);

            MessageBox.Show("Operacja Importu z kolektora Zakończona. Login:  " + login.OperatorParam.Akronim, "");
            return "Operacja Zakończona";
        }

        /// <summary>
        /// The integer rotated is turned into a flag: any nonzero value means from the right. For
        /// example, rotated = 2 gives fromRight = true, and 0 gives false.
        /// </summary>
        public string EksportKolektor(ILogin login, int MagId, int PriceId, int GroupId, int PackageSize, int rotated)
        {
            optimaEdi.OptimaErp.initLib(login);

            bool fromRight = false;

            if (rotated != 0)
                fromRight = true;

            OperacjeStarter.EksportTowarow(MagId, PriceId, GroupId, PackageSize, fromRight);

            MessageBox.Show("Operacja Eksportu na kolektora Zakończona. Login:  " + login.OperatorParam.Akronim, "");
            return "Operacja Zakończona";
        }

        public string EksportDokPCM(ILogin login, int TrnId, int PriceId, int showWind, string katalog, string Zaznaczenia)
        {
            optimaEdi.OptimaErp.initLib(login);

            // Unlike rotated in EksportKolektor, only exactly 1 turns showWind on. A value of 2
            // gives false here.
            OperacjeStarter.EksportDokPCM(TrnId, PriceId, showWind == 1, katalog, Zaznaczenia);

            return "Operacja Zakończona";
        }

        public string PlanProdukcji(ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);

            OperacjeStarter.Planuj();

            return "Operacja Zakończona";
        }

        public string SzybkiImportPlanow(ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);

            OperacjeStarter.SzybkiImportPlanow();

            return "Operacja Zakończona";
        }

        public string WyslijSms(ILogin login, int ZlecId, bool potwierdzenie)
        {
            optimaEdi.OptimaErp.initLib(login);

            OperacjeStarter.WyslijSms(ZlecId, potwierdzenie);

            return "Operacja Zakończona";
        }

        public string ZlecenieSewisowe(ILogin login, int ZlecId, string Zaznaczenia)
        {
            optimaEdi.OptimaErp.initLib(login);

            OperacjeStarter.ZlecenieSerwisowe(ZlecId, Zaznaczenia);

            return "Operacja Zakończona";
        }

        public string UprawnieniaSewisowe(ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);

            OperacjeStarter.UprawnieniaSerwisowe();

            return "Operacja Zakończona";
        }

        public string ImportZodleglejBazy(ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);

            // Passes schema id 0, so this behaves the same as ImportZodleglejBazyId called with
            // schematId 0.
            OperacjeStarter.UruchomImportZOdleglejBazy(0);

            return "Operacja Zakończona";
        }

        public string ImportZodleglejBazyId(ILogin login, int schematId)
        {
            optimaEdi.OptimaErp.initLib(login);

            OperacjeStarter.UruchomImportZOdleglejBazy(schematId);

            return "Operacja Zakończona";
        }

        public string ImportujDekrety(CDNBase.ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);

            // Dekrety and RejestrVat share one import routine and differ only in the RodzajImportu
            // value passed.
            OperacjeStarter.ImpotujKsiegowosc(dsKsiegowosc.RodzajImportu.Dekrety);

            return "Operacja Zakończona";
        }

        public string ImportujRejestrVat(CDNBase.ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);

            OperacjeStarter.ImpotujKsiegowosc(dsKsiegowosc.RodzajImportu.RejestrVat);

            return "Operacja Zakończona";
        }

        public string KonfiguracjaMapowania(ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);
            // As in ShowDialog, checkConfig runs before the form is constructed and shown modally.
            optimaEdi.Program.checkConfig();
            SymbolMapForm form = new SymbolMapForm();
            form.ShowDialog();
            return "Operacja Zakończona";
        }

        public string RealizujZamKorekta(CDNBase.ILogin login, int zamId, bool zatwierdz)
        {
            optimaEdi.OptimaErp.initLib(login);
            OperacjeStarter.realizujZamowienieNaKorekte(zamId, zatwierdz);
            return "Operacja Zakończona";
        }

        public string PobierzRealizujZamKorekta(CDNBase.ILogin login)
        {
            optimaEdi.OptimaErp.initLib(login);
            OperacjeStarter.pobierzIrealizujZamowienieKorekta();
            return "Operacja Zakończona";
        }

        public string UruchomSchematForm(ILogin login)
        {
            // Because schematId is 0, UruchomSchematFunkcja takes its form branch, so the four
            // true flags have no effect there.
            return UruchomSchematFunkcja(login, 0, true, true, true, true);
        }

        public string UruchomSchematFunkcja(ILogin login, int schematId, bool pokazform, bool pokazEkran, bool import, bool procedura)
        {
            // The cast requires Program.ERP to be a DokumentLibrary.Erp, otherwise it throws
            // InvalidCastException. PolaczSql must follow initLib.
            optimaEdi.OptimaErp.initLib(login);

            ((DokumentLibrary.Erp)optimaEdi.Program.ERP).PolaczSql();

            // With 0 the schema is chosen on a form. Any other id runs directly with the caller's
            // flags, a new empty dsDokumentOpt and an empty parms string.
            if (schematId == 0)
            {
                UruchomSchemat.UruchomSchematZFormularza();
            }
            else
            {               
                UruchomSchemat.FunkcjaUruchomSchemat(schematId, pokazform, pokazEkran, import, procedura,
                    new optimaEdi.dsDokumentOpt(), "");
            }

            return "Operacja Zakończona";
        }

        public string UruchomZebraPrint(ILogin login, int schematId, int ileKopii, string parms)
        {
            optimaEdi.OptimaErp.initLib(login);

            ((DokumentLibrary.Erp)optimaEdi.Program.ERP).PolaczSql();

            // ileKopi is assigned through the type, so the copy count persists for later runs in
            // the same process until it is set again.
            ZebraProcesor.ileKopi = ileKopii;

            // Runs the schema with all four flags true and the caller's parms.
            UruchomSchemat.FunkcjaUruchomSchemat(schematId, true, true, true, true,
                new optimaEdi.dsDokumentOpt(), parms);

            return "Operacja Zakończona";
        }

        public string UruchomSchematParms(ILogin login, int schematId, string parms)
        {
            optimaEdi.OptimaErp.initLib(login);

            ((DokumentLibrary.Erp)optimaEdi.Program.ERP).PolaczSql();

            // Bypasses UruchomSchemat. It loads the schema by id and runs it through Erp.ERP with
            // all four flags false, passing the caller's parms.
            Erp.ERP.uruchomSchemat(dsSchematyImportu.getSchemat(schematId),
                       false, false, false, false,  parms);

            return "Operacja Zakończona";
        }

        public string PrzygotujWydrukPA(ILogin login, int rok)
        {
            optimaEdi.OptimaErp.initLib(login);

            OperacjeStarter.WydrukTrwale(rok);

            return "Operacja Zakończona";
        }

        public string UruchomProcedureSQL(ILogin login, string proc, string parms)
        {
            optimaEdi.OptimaErp.initLib(login);

            // The procedure name and its parameter string are passed on unchanged.
            OperacjeStarter.UruchomProcedure(proc, parms);

            return "Operacja Zakończona";
        }
        #endregion
    }
}
