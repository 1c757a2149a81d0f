/*
 * Small record of five strings and one decimal? percento. Normalize cuts uo, pobocka and rpobocka
 * to 6 characters, firma to 10 and kod to 20, and leaves percento as given, whether null or any
 * value.
 */
namespace TangramLib.dbmodel
{
    public class STAT_PREDAJ_PRM : IDTO
    {
        public string uo;
        public string firma;
        public string pobocka;
        public string kod;
        public decimal? percento;
        public string rpobocka;

        public void Normalize()
        {
            if (uo != null && uo.Length > 6) uo = uo.Substring(0, 6);
            if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
            if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            if (rpobocka != null && rpobocka.Length > 6) rpobocka = rpobocka.Substring(0, 6);
        }
    }
}
