/*
 * Abstract base for layer generators: subclasses report through IsEnabled whether they apply and
 * do their work in Generate, using the stored context and configuration.
 */
using Melvidor.Classic.Configuration;
using Geometry;

namespace SlicerCore
{
  public abstract class LayerGeneratorBase
  {
    protected Configuration configuration;
    protected SliceContext sliceContext;

    public abstract bool IsEnabled();

    public abstract void Generate(bool isFirstLayer, int activeExtruder);

    protected LayerGeneratorBase(SliceContext context, Configuration config)
    {
      sliceContext = context;
      configuration = config;
    }
  }
}
