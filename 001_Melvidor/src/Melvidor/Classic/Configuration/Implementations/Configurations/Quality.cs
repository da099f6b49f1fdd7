using System;
using System.Diagnostics;
using Melvidor.Classic.Configuration.Interfaces.Configurations;
using Melvidor.Classic.Core.Logger;

namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
    /// <summary>
    /// This class brings Quality functionality to Xml Configuration.
    /// </summary>
    [Serializable]
    public class Quality : ConfigurationElement<IInfill>, IQuality
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Creates an instance of a <see cref="Quality"/> class and initializes it with a value provided by <paramref name="nameId"/> param.
        /// </summary>
        /// <param name="nameId">A value where every Id's element is equal to.</param>
        /// <exception cref="ArgumentNullException"><paramref name="nameId"/> is null.</exception>
        public Quality(string nameId) : base(nameId)
        {
            CreateLog.Log(Logger.LogType.Creation, Id);
            // Frame 1 of the stack trace is the caller of this constructor, so the debug entry
            // records which method created the quality.
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);
        }

        /// <summary>
        /// Creates an instance of a <see cref="Quality"/> class and initializes it with a values provided by <paramref name="id"/> and <paramref name="name"/> param.
        /// </summary>
        /// <param name="id">A value that will initialize ConfigurationElement's id.</param>
        /// <param name="name">A value that will initialize ConfigurationElement's name.</param>
        /// <exception cref="ArgumentNullException">Id is null. Name is null.</exception>
        public Quality(string id, string name) : base(id, name)
        {
            CreateLog.Log(Logger.LogType.Creation, Id);
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);

        }

        /// <summary>
        /// Unlike the two-argument overload, this one lets the caller choose isDefault rather than
        /// leaving it to the base constructor.
        /// </summary>
        public Quality(string id, string name, bool isDefault) : base(id, name, isDefault)
        {
            CreateLog.Log(Logger.LogType.Creation, Id);
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Returns a quality's Id as a <see cref="String"/>.
        /// </summary>
        /// <returns>Quality's Id.</returns>
        public override string ToString()
        {
            // Returns the Id rather than the display name, so two qualities with the same Id print
            // the same.
            return Id;
        }
        #endregion
    }
}
