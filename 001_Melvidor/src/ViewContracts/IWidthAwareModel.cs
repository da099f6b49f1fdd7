/*
 * Contract with a settable full-width flag plus parameterless LoadModel and SetContext calls.
 */
namespace ViewContracts
{
    public interface  IWidthAwareModel
	{
		bool IsFullWidth
		{
			get; set;
		}

		void LoadModel();
		void SetContext();
	}
}
