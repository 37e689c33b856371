/*
 * A fixed, in-code list of sponsors, each pairing an image file name (sponImage) with the brand
 * text, under the lower-case names SponsorCellView binds.
 */
using System.Collections.Generic;
using IxvaVia.Models;

namespace IxvaVia.DataSet
{
    public static class SponsorData
    {
        public static List<Sponsor> lists = new List<Sponsor>
        {
            new Sponsor { sponImage = "sponsor_harbor.png", brand = "Harbor Signs Foundation" },
            new Sponsor { sponImage = "sponsor_openhands.png", brand = "Open Hands Interpreting" },
            new Sponsor { sponImage = "sponsor_lakeside.png", brand = "Lakeside College for the Deaf" },
        };
    }
}
