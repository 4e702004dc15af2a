/*
 * Builds the company roster in code and defines the Company record that the rest of the plugin
 * reads. Load creates one company with a player spawn, three trucks and three trailers and stores
 * it as an array. GetCompanies hands back that same array, so it is null until Load has run.
 */
using enRAGEd_Trucking.Classes;
using Rage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace enRAGEd_Trucking.Classes
{
    internal static class Companies
    {
        private static Company[] _companies;

        public static void Load()
        {
            List<Company> companies = new List<Company>();

            var Lloyd = new Company("Lloyd and Co.");
            Lloyd.PlayerSpawn = new SpawnPoint(226.7919f, new Vector3(281.2409f, -3066.329f, 5.775502f));
            Lloyd.CompanyTrucks = new Truck[]
            {
                new Truck("PHANTOM", new SpawnPoint(270.901f, new Vector3(243.4355f, -3044.539f, 6.014801f))),
                new Truck("PHANTOM", new SpawnPoint(273.1541f, new Vector3(242.3543f, -3048.475f, 6.097847f))),
                new Truck("PACKER", new SpawnPoint(42.37518f, new Vector3(271.1423f, -3053.65f, 6.002643f)))
            };
            Lloyd.CompanyTrailers = new Trailer[]
            {
                new Trailer("TRAILERS", new SpawnPoint(133.2546f, new Vector3(251.264f, -3062.077f, 7.644584f))),
                new Trailer("DOCKTRAILER", new SpawnPoint(359.4551f, new Vector3(305.194f, -3089.435f, 6.090889f))),
                new Trailer("TANKER", new SpawnPoint(93.26835f, new Vector3(280.3524f, -3088.917f, 7.532965f)))
            };
            companies.Add(Lloyd);
            // Converting to an array fixes the roster here, so another company needs its own block
            // before this line.
            _companies = companies.ToArray();
        }

        public static Company[] GetCompanies()
        {
            return _companies;
        }
    }


    [Serializable]
    [XmlRoot(ElementName = "Company")]
    public class Company
    {
        public string Name { get; set; }

        public SpawnPoint PlayerSpawn { get; set; }

        public SpawnPoint CameraSpawn { get; set; }

        /// <summary>
        /// XmlElement on an array writes each item as a repeated Truck element directly under
        /// Company, with no wrapping list element; Trailer below works the same way.
        /// </summary>
        [XmlElement(ElementName = "Truck")]
        public Truck[] CompanyTrucks { get; set; }

        [XmlElement(ElementName = "Trailer")]
        public Trailer[] CompanyTrailers { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to build instances while reading.
        /// </summary>
        public Company() { }

        public Company(string Name) : this()
        {
            this.Name = Name;
        }

        ~Company()
        {
        }
    }
}
