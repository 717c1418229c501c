/*
 * Holds one set of scalar model parameters in public fields, all filled in one step by the
 * constructor, and ParaCalculation keeps an instance of it. No value is checked or derived, so
 * each field holds exactly its constructor argument until other code changes it.
 */
using System.Runtime.InteropServices;

public class InfoChainBean
{
    public InfoChainBean(double plen, double mlen, double kip, double kim, double ka, double vc01, double vc10, double zp, double zn, int Np, int Nm, int mpMin, int mpMax, int mmMin, int mmMax, double ffc_minus, double ffc_positive, [MarshalAs(UnmanagedType.U1)] bool @checked)
    {
        this.plen = plen;
        this.mlen = mlen;
        this.kip = kip;
        this.kim = kim;
        this.ka = ka;
        this.vc01 = vc01;
        this.vc10 = vc10;
        this.zp = zp;
        this.zn = zn;
        this.Np = Np;
        this.Nm = Nm;
        this.mpMin = mpMin;
        this.mpMax = mpMax;
        this.mmMin = mmMin;
        this.mmMax = mmMax;
        this.ffc_minus = ffc_minus;
        this.ffc_positive = ffc_positive;
        this.@checked = @checked;
    }

    public double plen;

    public double mlen;

    public double kip;

    public double kim;

    public double ka;

    public double vc01;

    public double vc10;

    public double zp;

    public double zn;

    public int Np;

    public int Nm;

    public int mpMin;

    public int mpMax;

    public int mmMin;

    public int mmMax;

    public double ffc_minus;

    public double ffc_positive;

    public bool @checked;
}
