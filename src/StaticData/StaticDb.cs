/*
 * Reads vehicle_upgrades.txt from the StaticData folder under the program's base directory into a
 * dictionary keyed by each row's first cell, the first time Instance is read. If loading throws,
 * s_instance stays null and the next read of Instance tries again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using StaticData;

namespace MMO.Client.Unity.StaticData
{
    /// <summary>
    /// The static game data, loaded once from the files shipped beside the program.
    /// </summary>
    public class StaticDb
    {
        private static StaticDb s_instance;

        public readonly Dictionary<int, vehicle_upgrades> vehicle_upgrades = new Dictionary<int, vehicle_upgrades>();

        private StaticDb()
        {
            // Each row is "id,name_id,step".
            string path = Path.Combine(AppContext.BaseDirectory, "StaticData", "vehicle_upgrades.txt");
            foreach (string line in File.ReadAllLines(path))
            {
                string[] cells = line.Split(',');
                // Lines with fewer than three cells are skipped, such as blank lines, which split
                // into one cell; any cells past the third are ignored.
                if (cells.Length < 3)
                    continue;

                // The row "4, gun_a, 2" gives key 4, name_id "gun_a" and step 2: Trim strips the
                // space from the name, and int.Parse accepts the space around the number. A
                // repeated id makes Add throw.
                vehicle_upgrades.Add(int.Parse(cells[0]), new vehicle_upgrades()
                                                          {
                                                              name_id = new Field<string>(cells[1].Trim()),
                                                              step = new Field<int>(int.Parse(cells[2])),
                                                          });
            }
        }

        public static StaticDb Instance
        {
            get { return s_instance ?? (s_instance = new StaticDb()); }
        }
    }
}
