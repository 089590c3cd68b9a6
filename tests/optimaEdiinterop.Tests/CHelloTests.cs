/*
 * xUnit tests that call each CHello method with a fresh Login. Each test checks the method's
 * return value, the lines the optimaEdi stubs write to the console, and the titles of the forms it
 * opened. Sprawdz gives every call a new acronym and captures Console output. It also runs a
 * WinForms Timer that records and closes every open form, so a call waiting on a form can return.
 * Expected lines are matched with the acronym prefixed, which shows that the stub's Erp.ERP holds
 * the login passed in that call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CDNBase;
using CDNHlmn;
using csharp.activex.sample;
using optimaEdi;
using Xunit;

namespace optimaEdiinterop.Tests
{
    public class CHelloTests
    {
        /// <summary>
        /// Return value expected from every tested CHello method except ShowDialog, which is
        /// expected to return 0.
        /// </summary>
        private const string Zakonczona = "Operacja Zakończona";
        /// <summary>
        /// Static so that each Sprawdz call gets a distinct acronym such as OP1 or OP2, even though
        /// xUnit creates a new CHelloTests instance per test.
        /// </summary>
        private static int numer;

        /// <summary>
        /// Asserts that metoda returns wynik and that the console received exactly linie, each
        /// prefixed with the acronym. Returns the titles of the forms closed while it ran, in the
        /// order they were closed.
        /// </summary>
        private List<string> Sprawdz<T>(T wynik, Func<IHello, ILogin, T> metoda, params string[] linie)
        {
            string akronim = "OP" + ++numer;
            List<string> okna = new List<string>();
            StringWriter wyjscie = new StringWriter();
            // A new writer means only lines from this call are compared; the redirection is not
            // undone afterwards.
            Console.SetOut(wyjscie);
            using (Timer timer = new Timer { Interval = 100 })
            {
                // OpenForms is copied with ToList first because closing a form removes it from
                // that collection, which would break enumerating it directly.
                timer.Tick += (s, e) =>
                {
                    foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                    {
                        okna.Add(okno.Text);
                        okno.Close();
                    }
                };
                // A WinForms Timer ticks on this thread only while a message loop runs, so forms
                // are closed only while metoda waits in one.
                timer.Start();
                // Leaving the using block disposes the timer once metoda returns, so it cannot
                // tick during a later test.
                Assert.Equal(wynik, metoda(new CHello(), new Login(akronim)));
            }
            // Split drops empty entries, so the trailing newline adds no line; with acronym OP3
            // and linie "PolaczSql()", the output must be exactly one line, "OP3: PolaczSql()".
            Assert.Equal(linie.Select(l => akronim + ": " + l), wyjscie.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            return okna;
        }

        [Fact]
        public void Hello()
        {
            // One empty title means exactly one form with no Text was opened and closed.
            Assert.Equal(new[] { "" }, Sprawdz(Zakonczona, (h, l) => h.Hello(l), "ImportEdi()"));
        }

        [Fact]
        public void ShowDialog()
        {
            // Expected to open an untitled form and then the stub's Ustawienia form, in that
            // order.
            Assert.Equal(new[] { "", "Ustawienia" }, Sprawdz(0, (h, l) => h.ShowDialog("Witaj", l), "checkConfig()"));
        }

        [Fact]
        public void ImportKolektor()
        {
            Assert.Equal(new[] { "" }, Sprawdz(Zakonczona, (h, l) => h.ImportKolektor(l, 7), "DokumentZKolektoraKnt(7)"));
        }

        [Fact]
        public void ImportKolektorObject()
        {
            // AdoSession and DokumentHaMag print as their full type names because the stubs don't
            // override ToString.
            Assert.Equal(new[] { "" }, Sprawdz(Zakonczona, (h, l) => h.ImportKolektorObject(l, new AdoSession(), new DokumentHaMag()),
                "DokumentZKolektoraObjekt(CDNBase.AdoSession, CDNHlmn.DokumentHaMag)"));
        }

        [Fact]
        public void EksportKolektor()
        {
            // The last argument is expected to become fromRight: 0 gives False, -1 gives True.
            Sprawdz(Zakonczona, (h, l) => h.EksportKolektor(l, 1, 2, 3, 10, 0), "EksportTowarow(1, 2, 3, 10, False)");
            Assert.Equal(new[] { "" }, Sprawdz(Zakonczona, (h, l) => h.EksportKolektor(l, 1, 2, 3, 10, -1), "EksportTowarow(1, 2, 3, 10, True)"));
        }

        [Fact]
        public void EksportDokPCM()
        {
            // The third argument 1 is expected to give showWind True, and 2 gives False; an empty
            // Zaznaczenia prints nothing after the last comma.
            Sprawdz(Zakonczona, (h, l) => h.EksportDokPCM(l, 5, 2, 1, "out", "1,2"), "EksportDokPCM(5, 2, True, out, 1,2)");
            Sprawdz(Zakonczona, (h, l) => h.EksportDokPCM(l, 5, 2, 2, "out", ""), "EksportDokPCM(5, 2, False, out, )");
        }

        [Fact]
        public void PlanProdukcji()
        {
            Sprawdz(Zakonczona, (h, l) => h.PlanProdukcji(l), "Planuj()");
        }

        [Fact]
        public void SzybkiImportPlanow()
        {
            Sprawdz(Zakonczona, (h, l) => h.SzybkiImportPlanow(l), "SzybkiImportPlanow()");
        }

        [Fact]
        public void WyslijSms()
        {
            Sprawdz(Zakonczona, (h, l) => h.WyslijSms(l, 12, true), "WyslijSms(12, True)");
        }

        [Fact]
        public void ZlecenieSewisowe()
        {
            Sprawdz(Zakonczona, (h, l) => h.ZlecenieSewisowe(l, 12, "3,4"), "ZlecenieSerwisowe(12, 3,4)");
        }

        [Fact]
        public void UprawnieniaSewisowe()
        {
            Sprawdz(Zakonczona, (h, l) => h.UprawnieniaSewisowe(l), "UprawnieniaSerwisowe()");
        }

        [Fact]
        public void ImportZodleglejBazy()
        {
            // Without an id, the schema id passed on is expected to be 0.
            Sprawdz(Zakonczona, (h, l) => h.ImportZodleglejBazy(l), "UruchomImportZOdleglejBazy(0)");
            Sprawdz(Zakonczona, (h, l) => h.ImportZodleglejBazyId(l, 9), "UruchomImportZOdleglejBazy(9)");
        }

        [Fact]
        public void ImportujKsiegowosc()
        {
            Sprawdz(Zakonczona, (h, l) => h.ImportujDekrety(l), "ImpotujKsiegowosc(Dekrety)");
            Sprawdz(Zakonczona, (h, l) => h.ImportujRejestrVat(l), "ImpotujKsiegowosc(RejestrVat)");
        }

        [Fact]
        public void KonfiguracjaMapowania()
        {
            // Here only the symbol mapping form is expected, with no untitled form before it.
            Assert.Equal(new[] { "Mapowanie symboli" }, Sprawdz(Zakonczona, (h, l) => h.KonfiguracjaMapowania(l), "checkConfig()"));
        }

        [Fact]
        public void RealizujZamKorekta()
        {
            Sprawdz(Zakonczona, (h, l) => h.RealizujZamKorekta(l, 4, true), "realizujZamowienieNaKorekte(4, True)");
            Sprawdz(Zakonczona, (h, l) => h.PobierzRealizujZamKorekta(l), "pobierzIrealizujZamowienieKorekta()");
        }

        [Fact]
        public void UruchomSchemat()
        {
            // Both schema calls are expected to connect first; the empty last field means parms is
            // null or empty.
            Sprawdz(Zakonczona, (h, l) => h.UruchomSchematForm(l), "PolaczSql()", "UruchomSchematZFormularza()");
            Sprawdz(Zakonczona, (h, l) => h.UruchomSchematFunkcja(l, 6, true, false, true, false),
                "PolaczSql()", "FunkcjaUruchomSchemat(6, True, False, True, False, optimaEdi.dsDokumentOpt, )");
        }

        [Fact]
        public void UruchomZebraPrint()
        {
            // All four flags are expected to be True, while the copy count is not passed to the
            // schema call.
            Sprawdz(Zakonczona, (h, l) => h.UruchomZebraPrint(l, 8, 3, "a=1"),
                "PolaczSql()", "FunkcjaUruchomSchemat(8, True, True, True, True, optimaEdi.dsDokumentOpt, a=1)");
            // The count 3 is expected to land in the static ZebraProcesor.ileKopi.
            Assert.Equal(3, ZebraProcesor.ileKopi);
        }

        [Fact]
        public void UruchomSchematParms()
        {
            // Unlike UruchomSchematFunkcja, this goes through Erp.uruchomSchemat with every flag
            // False.
            Sprawdz(Zakonczona, (h, l) => h.UruchomSchematParms(l, 8, "a=1"), "PolaczSql()", "uruchomSchemat(8, False, False, False, False, a=1)");
        }

        [Fact]
        public void PrzygotujWydrukPA()
        {
            Sprawdz(Zakonczona, (h, l) => h.PrzygotujWydrukPA(l, 2026), "WydrukTrwale(2026)");
        }

        [Fact]
        public void UruchomProcedureSQL()
        {
            Sprawdz(Zakonczona, (h, l) => h.UruchomProcedureSQL(l, "dbo.Przelicz", "1"), "UruchomProcedure(dbo.Przelicz, 1)");
        }
    }
}
