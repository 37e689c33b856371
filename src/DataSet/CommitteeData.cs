/*
 * A fixed, in-code list of the four committee members, each a Member with the Name and Role that
 * CommitteeCellView binds.
 */
using System.Collections.Generic;
using IxvaVia.Models;

namespace IxvaVia.DataSet
{
    public static class CommitteeData
    {
        public static List<Member> list = new List<Member>
        {
            new Member { Name = "Dana Whitfield", Role = "Chair" },
            new Member { Name = "Sam Okafor", Role = "Program" },
            new Member { Name = "Lena Brandt", Role = "Volunteers" },
            new Member { Name = "Ravi Menon", Role = "Sponsorship" },
        };
    }
}
