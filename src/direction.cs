/*
 * Selects a bubble's travel direction; the o members move without sideways drift.
 */
using System.Windows.Forms;

namespace test
{
    public enum direction
    {
        u2d = 1,
        r2l = 2,
        d2u = 3,
        l2r = 4,

       
        u2do = 5,
        r2lo = 6,
        d2uo = 7,
        l2ro = 8

    };
}
