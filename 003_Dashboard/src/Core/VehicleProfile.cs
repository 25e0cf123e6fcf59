using System;
using System.IO;

namespace Core
{
    /// <summary>
    /// A vehicle profile: the stored vehicle the program works with, its name and description,
    /// what it is (make, model, year, engine) and how it is reached (protocol and addressing).
    /// </summary>
    public class VehicleProfile
    {
        public VehicleProfile()
        {
            Protocol = Protocol.Auto;
        }

        /// <summary>
        /// The vehicle identification number; the key the profile is stored under.
        /// </summary>
        public string Vin { get; set; }

        /// <summary>
        /// The name the user gave the vehicle; may be blank.
        /// </summary>
        public string Name { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public int Year { get; set; }

        public string Engine { get; set; }

        /// <summary>
        /// The protocol the vehicle answered on; Auto when none is stored yet.
        /// </summary>
        public Protocol Protocol { get; set; }

        /// <summary>
        /// The network addressing the vehicle answered with, as NetworkDefinitions resolves it.
        /// </summary>
        public string Addressing { get; set; }

        /// <summary>
        /// The year, make and model, as the vehicle is shown when it has no name.
        /// </summary>
        public string Description
        {
            get
            {
                string text = string.Join(" ", new string[] { Year > 0 ? Year.ToString() : null, Make, Model });
                return string.Join(" ", text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        /// <summary>
        /// The folder name of the vehicle's logs and stored data: its VIN, or its name when it
        /// has no VIN, with the characters a file name can't hold left out.
        /// </summary>
        public string FolderName
        {
            get
            {
                string name = !string.IsNullOrEmpty(Vin) ? Vin : GetName();
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    name = name.Replace(c.ToString(), string.Empty);
                }
                return name;
            }
        }

        /// <summary>
        /// The name, or the description when the name is blank.
        /// </summary>
        public string GetName()
        {
            return string.IsNullOrWhiteSpace(Name) ? Description : Name;
        }

        public Protocol GetProtocol()
        {
            return Protocol;
        }

        public string GetAddressing()
        {
            return Addressing;
        }

        /// <summary>
        /// The key the vehicle's model is known by in the lists of supported models: make, model
        /// and year.
        /// </summary>
        public string GetModelKey()
        {
            return string.Format("{0}|{1}|{2}", Make, Model, Year);
        }
    }
}
