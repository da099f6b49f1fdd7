/*
 * Maps an integer filter code to a model processor built from the given model source.
 */
namespace Melvidor.Shared.Factories
{
    public static class ObjectFactory
    {
        /// <summary>
        /// Tworzy filtr krajania
        /// </summary>
        /// <param name="param">Źródło modelu</param>
        /// <param name="filter">Rodzaj filtra krajania</param>
        /// <param name="thickness">Grubość filtra krawędzi</param>
        /// <returns>Filtr krajania</returns>
        public static IModelProcessor Create(ModelSource param, int filter, int thickness = 0)
        {
            switch (filter)
            {
                // Code 0 returns null rather than a processor, so callers must check for null.
                case 0:
                    return null;
                case 1:
                    return new OutlineProcessor(param);
                case 2:
                    return new FillProcessor(param);
                case 3:
                    return new EmptyProcessor();
                case 4:
                    return new ShellProcessor(param);
                // Any other code, such as 5 or -1, falls back to EmptyProcessor, the same as code
                // 3.
                default:
                    return new EmptyProcessor();
            }
        }
    }
}
