namespace App.Configuration.Scaling
{
	/// <summary>
	/// Scale is a double with get and set; nothing here limits its range.
	/// </summary>
	public interface IScalable
	{
		Models.Scalable.IScalableModel GetModel(string path);

		double Scale
		{
			get;
			set;
		}
	}
}
