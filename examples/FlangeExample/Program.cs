/*
 * Reads three arguments (a face type, a pump name and an NPS size), then prints the face type's PN
 * and Class DN lists, the named pump's nozzle forces and moments, and the NPS size as inches and
 * DN and back again. A missing or unknown argument prints a message and returns 1. Success returns
 * 0.
 */
using System;
using System.Collections.Generic;
using Elnotra.Flange;
using NpsHelper = Elnotra.Flange.NPS.FlangeCodeHelper;

namespace FlangeExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            eFaceTypeCN faceType;
            if (args.Length < 3)
            {
                Console.WriteLine("usage: FlangeExample <face type> <pump name> <NPS size>");
                return 1;
            }
            // Enum.TryParse also accepts numeric text such as "9", which gives a value outside the
            // enum, so IsDefined is needed to reject it.
            if (!Enum.TryParse(args[0], out faceType) || !Enum.IsDefined(typeof(eFaceTypeCN), faceType))
            {
                Console.WriteLine("face type not found: " + args[0] + " (one of " + string.Join(", ", Enum.GetNames(typeof(eFaceTypeCN))) + ")");
                return 1;
            }
            // The lookup matches the pump name exactly and case-sensitively, and gives null when
            // nothing matches.
            NozzlePumpName pump = KsbSxpNozzleFileHelper.GetByPumpName(args[1]);
            if (pump == null)
            {
                Console.WriteLine("pump not found: " + args[1]);
                return 1;
            }
            Print("PN", GB9113_2010Helper.GetPnDnList1(faceType));
            Print("Class", GB9113_2010Helper.GetPnDnList2(faceType));
            Console.WriteLine("{0}: Fx={1} Fy={2} Fz={3} N, Mx={4} My={5} Mz={6} N·m, DN {7}",
                pump.PumpName, pump.SizeFx, pump.SizeFy, pump.SizeFz, pump.SizeMx, pump.SizeMy, pump.SizeMz, pump.SizeDN);
            string nps = args[2];
            // For example, "2-1/2" gives DN 65, and ToFlangeCodeNPS("65") gives "2-1/2" again.
            int dn = NpsHelper.ToFlangeCodeDN(nps);
            Console.WriteLine("NPS {0}: {1} in, DN {2}, under NPS 3: {3}, back to NPS {4}",
                nps, NpsHelper.GetSizeInch(nps), dn, NpsHelper.IsLess3(nps), NpsHelper.ToFlangeCodeNPS(dn.ToString()));
            return 0;
        }

        private static void Print(string mark, List<FlangePnDnList> list)
        {
            // A face type with no table gives null; for example, GetPnDnList2 has no Class table
            // for O形圈面.
            if (list == null)
            {
                Console.WriteLine(mark + ": none");
                return;
            }
            foreach (FlangePnDnList item in list)
            {
                Console.WriteLine("{0} {1}: DN {2}", mark, item.PN, string.Join(" ", item.DN_List));
            }
        }
    }
}
