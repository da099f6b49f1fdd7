/*
 * Declares a settable double scale and creation of shape models by name.
 */
namespace App.Configuration.Scaling
{
	public interface IScalable
	{
		global::Models.Scalable.IScalableModel CreateShape(string name);

		double Scale
		{
			get;
			set;
		}
	}
}
