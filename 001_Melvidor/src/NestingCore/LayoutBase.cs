/*
 * Declares an empty generic abstract base that only inherits ComponentBase.
 */
using HXT00Fcx5WhuAK0H1Gl;
using NestingCore;

namespace NestingCore
{
    public abstract class LayoutBase<T> : ComponentBase
    {
    }
}
