using System;
using System.Diagnostics;
using Melvidor.Classic.Configuration.Interfaces.Configurations;
using Melvidor.Classic.Core.Logger;

namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
    /// <summary>
    /// This class brings Printing Profile functionality to Xml Configuration.
    /// </summary>
    [Serializable]
    public class PrintingProfile : ConfigurationElement<INozzleDiameter>, IPrintingProfile
    {
        #region FIELDS

        /// <summary>
        /// Represents short name for a profile id.
        /// </summary>
        private string _shortName;

        /// <summary>
        /// Constructors that do not take these values leave the numbers at 0 and the strings at
        /// null. For example, a profile built from an id and name alone has a weight of 0 and no
        /// support profile.
        /// </summary>
        private double _weight;
        private string _supportId;
        private double _supportWeight;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Creates an instance of a <see cref="PrintingProfile"/> class and initializes it with a value provided by <paramref name="nameId"/> param.
        /// </summary>
        /// <param name="nameId">A value where every Id's element is equal to.</param>
        /// <exception cref="ArgumentNullException"><paramref name="nameId"/> is null.</exception>
        public PrintingProfile(string nameId) : base(nameId)
        {
            CreateLog.Log(Logger.LogType.Creation, Id);
            // Frame 0 is this constructor, so frame 1 names the method that created the profile.
            // The base constructor has already run, so Id is set by the time it is logged.
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);
        }

        /// <summary>
        /// Creates an instance of a <see cref="PrintingProfile"/> class and initializes it with a values provided by <paramref name="id"/> and <paramref name="name"/> param.
        /// </summary>
        /// <param name="id">A value that will initialize ConfigurationElement's id.</param>
        /// <param name="name">A value that will initialize ConfigurationElement's name.</param>
        /// <exception cref="ArgumentNullException">Id is null. Name is null.</exception>
        public PrintingProfile(string id, string name) : base(id, name)
        {
            CreateLog.Log(Logger.LogType.Creation, Id);
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);
        }

        /// <summary>
        /// Creates an instance of a <see cref="PrintingProfile"/> class and initializes it with a values provided by <paramref name="id"/>, <paramref name="name"/> and <paramref name="weight"/> param.
        /// </summary>
        /// <param name="id">A value that will initialize ConfigurationElement's id.</param>
        /// <param name="weight">A value.</param>
        /// <param name="name">A value that will initialize ConfigurationElement's name.</param>
        /// <exception cref="ArgumentNullException">Id is null. Name is null.</exception>
        public PrintingProfile(string id, string name, double weight) : base(id, name, false)
        {
            // This overload never marks the profile as default, because it always passes false to
            // the base constructor.
            CreateLog.Log(Logger.LogType.Creation, Id);
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);

            // Weight is assigned after the log calls, so the creation entry carries the Id only.
            Weight = weight;
        }

        public PrintingProfile(string id, string name, double weight, bool isDefault) : base(id, name, isDefault)
        {
            CreateLog.Log(Logger.LogType.Creation, Id);
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);

            Weight = weight;
        }

        /// <summary>
        /// Only this overload sets ShortName; every other one leaves it null.
        /// </summary>
        public PrintingProfile(string id, string name, string shortName, double weight, bool isDefault) : base(id, name, isDefault)
        {
            CreateLog.Log(Logger.LogType.Creation, Id);
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);

            ShortName = shortName;
            Weight = weight;
        }

        /// <summary>
        /// Only this overload sets a support profile. Elsewhere SupportId stays null and
        /// SupportWeight stays 0.
        /// </summary>
        public PrintingProfile(string id, string name, double weight, string supportId, double supportWeight, bool isDefault) : base(id, name, isDefault)
        {
            CreateLog.Log(Logger.LogType.Creation, Id);
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);

            Weight = weight;
            SupportId = supportId;
            SupportWeight = supportWeight;
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Provides access to set and get a value of a <see cref="_shortName"/> field.
        /// </summary>
        /// <value><see cref="_shortName"/> value.</value>
        public string ShortName
        {
            get { return _shortName; }
            // Setters are private, so these values cannot change once the constructor returns.
            private set { _shortName = value; }
        }

        public double Weight
        {
            get { return _weight; }
            private set { _weight = value; }
        }

        public string SupportId
        {
            get { return _supportId; }
            private set { _supportId = value; }
        }

        public double SupportWeight
        {
            get { return _supportWeight; }
            private set { _supportWeight = value; }
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Returns a printing profile's Id as a <see cref="String"/>.
        /// </summary>
        /// <returns>Printing profile's Id.</returns>
        public override string ToString()
        {
            // The text form is the Id, not the display name.
            return Id;
        }
        #endregion
    }
}
