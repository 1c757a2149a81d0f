namespace TangramLib.dbmodel;

public class C_SERVISD: IDTO
{
    public string xx;

    public int? xc;

    public string znacka;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (znacka != null && znacka.Length > 10) znacka = znacka.Substring(0, 10);
    }
}
