/*
 * Declares the dual COM interface that CHello implements, so callers can bind early through the
 * vtable or late through IDispatch by DispId. The DispIds are the contract for dispatch callers,
 * so renumbering or reusing one breaks them. Early-bound slots follow declaration order, so
 * members must not be reordered and signatures must not change under the same Guid.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CDNBase;


namespace csharp.activex.sample
{
    [Guid("E86A9038-368D-4e8f-B389-FDEF38935B2F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IHello
    {
        [DispId(1)]
        string Hello(ILogin login);

        [DispId(2)]
        int ShowDialog(string msg,ILogin login);

        [DispId(3)]
        string ImportKolektor(ILogin login,int KntId);

        /// <summary>
        /// DispId 33 breaks the numbering sequence. Dispatch callers use that number, so it must
        /// stay 33, even though its vtable slot comes from its position between 3 and 4.
        /// </summary>
        [DispId(33)]
        string ImportKolektorObject(ILogin login, AdoSession Sesja,
            CDNHlmn.DokumentHaMag dokument);

        /// <summary>
        /// rotated is an int rather than a bool, and any nonzero value means from the right.
        /// </summary>
        [DispId(4)]
        string EksportKolektor(ILogin login,int MagId,int PriceId,int GroupId,int PackageSize,int rotated);
        
        /// <summary>
        /// showWind counts as on only when it is exactly 1.
        /// </summary>
        [DispId(5)]
        string EksportDokPCM(ILogin login,int TrnId,int PriceId,int showWind,string katalog,string Zaznaczenia);

        [DispId(6)]
        string PlanProdukcji(ILogin login);

        [DispId(7)]
        string ZlecenieSewisowe(ILogin login,int ZlecId,string Zaznaczenia);

        [DispId(8)]
        string UprawnieniaSewisowe(ILogin login);

        [DispId(9)]
        string ImportZodleglejBazy(ILogin login);

        [DispId(10)]
        string WyslijSms(ILogin login,int ZlecId,bool potwierdzenie);

        [DispId(11)]
        string ImportujDekrety(CDNBase.ILogin login);

        [DispId(12)]
        string ImportujRejestrVat(CDNBase.ILogin login);

        [DispId(13)]
        string KonfiguracjaMapowania(CDNBase.ILogin login);

        [DispId(14)]
        string SzybkiImportPlanow(CDNBase.ILogin login);

        [DispId(15)]
        string ImportZodleglejBazyId(CDNBase.ILogin login,int schematId);

        [DispId(16)]
        string RealizujZamKorekta(CDNBase.ILogin login, int zamId, bool Zatwierdz);

        [DispId(17)]
        string PobierzRealizujZamKorekta(CDNBase.ILogin login);

        [DispId(18)]
        string UruchomSchematForm(CDNBase.ILogin login);

        [DispId(19)]
        string UruchomSchematFunkcja(ILogin login, int schematId, bool pokazform,
            bool pokazEkran, bool import, bool procedura);

        /// <summary>
        /// ileKopii sets a copy count that persists across calls within the same process.
        /// </summary>
        [DispId(20)]
        string UruchomZebraPrint(ILogin login, int schematId, int ileKopii, string parms);

        [DispId(21)]
        string UruchomSchematParms(ILogin login, int schematId, string parms);

        [DispId(22)]
        string PrzygotujWydrukPA(ILogin login, int rok);

        [DispId(23)]
        string UruchomProcedureSQL(ILogin login, string proc, string parms);
    }
}
