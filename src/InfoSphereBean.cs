/*
 * Holds the same scalar parameters as InfoChainBean plus a structure id, a pointer to a sigma
 * value, three 2-D grids and a shift limit, all set by the constructor. The run, maxValue,
 * minValue and index fields are not constructor arguments, so they start at false or zero until
 * assigned elsewhere. Because sigma is a raw pointer, the constructor and that field can only be
 * used from unsafe code.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;

/// <summary>
///  类功能介绍： 对于需要低熵结构求解的 各自结构的信息
/// </summary>
public class InfoSphereBean
{
    /// <value>
    /// 构造方法1：
    ///  
    ///     参数类型                参数名称             参数说明
    /// double                   kip                    
    /// double                   kim                    
    /// double                   ka                     
    /// double                   vc10                  
    /// double                   zp                     
    /// double                   zn                      
    /// int                      Np                                
    /// int                      Nm                                
    /// double                    ffc_minus                DzN 的浓度
    /// double                    ffc_positive             DzP 的浓度
    /// double                    sigma                    超螺旋的程度的基数
    /// int[][]                               Mcolor       彩色图的
    /// double[][]                            Value
    /// double[][]                            absValue
    /// </value>
    public unsafe InfoSphereBean(double plen, double mlen, double kip, double kim, double ka, double vc01, double vc10, double zp, double zn, int Np, int Nm, int mpMin, int mpMax, int mmMin, int mmMax, double ffc_minus, double ffc_positive, int[,] Mcolor, double[,] Value, double[,] absValue, int mpID, double* sigma, [MarshalAs(UnmanagedType.U1)] bool dhchecked, double maxshift)
    {
        // The three arrays are stored by reference, so the caller and this object see each other's
        // later writes to Mcolor, Value and absValue.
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
        this.mpId = mpID;
        this.mmMin = mmMin;
        this.mmMax = mmMax;
        this.ffc_minus = ffc_minus;
        this.ffc_positive = ffc_positive;
        // Only the address is kept, so the double it points to must stay valid and must not move
        // (for example, pinned or native memory) for as long as sigma is read.
        this.sigma = sigma;
        this.Mcolor = Mcolor;
        this.Value = Value;
        this.absValue = absValue;
        this.dhchecked = dhchecked;
        this.max_shift = maxshift;
    }

    public double plen;

    public double mlen;

    public bool run;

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

    public int mpId;

    public int mmMin;

    public int mmMax;

    public double ffc_minus;

    public double ffc_positive;

    public unsafe double* sigma;

    public int[,] Mcolor;

    public double[,] Value;

    public double[,] absValue;

    /// <summary>
    /// The constructor never sets this field, so it starts at zero, as minValue and index do.
    /// </summary>
    public double maxValue;

    public double minValue;

    public int index;

    public bool dhchecked;

    public double max_shift;
}
