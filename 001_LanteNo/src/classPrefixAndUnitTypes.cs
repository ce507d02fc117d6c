// http://www.w3schools.com/cs/cs_enums.asp

// https://pl.wikipedia.org/wiki/Przedrostki_SI
public enum EnumPrefix : int
{
    /// <summary>
    /// Each value is the power of ten for its prefix, e.g. k = 3 gives 10^3; NaN = 0 gives a factor
    /// of 1.
    /// </summary>
    T = 12,
    G = 9,
    M = 6,
    k = 3,
    d = -1,

    NaN = 0,

    m = -3,
    n = -9,
    μ = -6,
    p = -12
}

public enum EnumUnit : int
{
    A = 0,
    V,
    m,
    s,

    Ω,

    W,
    VA,
    Hz,

    var,
    lx,
    Lx,

    Ом,
    Ωm,
    
    c,
    cd_m2,
    W_m2,

    C,
    H,
    S,
    F,
    
    percent,
    degre,

    NaN
}
