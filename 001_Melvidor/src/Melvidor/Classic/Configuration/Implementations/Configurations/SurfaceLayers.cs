using System;
using System.Diagnostics;
using Melvidor.Classic.Configuration.Interfaces.Configurations;
using Melvidor.Classic.Core.Logger;

namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
    /// <summary>
    /// This class brings SurfaceLayers functionality to Xml Configuration.
    /// </summary>
    [Serializable]
    public class SurfaceLayers : GuiElement, SurfaceLayerOption
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Creates an instance of a <see cref="SurfaceLayers"/> class and initializes it with a values provided by <paramref name="id"/> and <paramref name="name"/> param.
        /// </summary>
        /// <param name="id">A value that will initialize ConfigurationElement's id.</param>
        /// <param name="name">A value that will initialize ConfigurationElement's name.</param>
        /// <exception cref="ArgumentNullException">Id is null. Name is null.</exception>
        public SurfaceLayers(string id, string name, bool isDefault) : base(id, name, isDefault)
        {
            CreateLog.Log(Logger.LogType.Creation, Id);
            // Frame 1 is the caller of this constructor, which is recorded alongside the Id.
            StaticLog.Log(LogLevel.Debug, Id, new StackTrace().GetFrame(1).GetMethod().Name);
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Returns a surface layers' Id as a <see cref="String"/>.
        /// </summary>
        /// <returns>Surface Layers' Id.</returns>
        public override string ToString()
        {
            return Id;
        }

        /// <summary>
        /// Reads the Id as a layer count. For example, an Id of "3" gives 3.
        /// </summary>
        public int ToInt()
        {
            // int.Parse uses the current culture. It throws FormatException when the Id is not an
            // integer, such as "3.5", and OverflowException when the value is outside the int
            // range.
            return int.Parse(Id);
        }
        #endregion
    }
}
