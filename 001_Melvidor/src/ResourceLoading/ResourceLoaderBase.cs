/*
 * Base for loaders that read resources from an IResourceProvider. It caches the catalog names once
 * at construction and turns dotted resource names into paths.
 */
using System;
using System.Text;
using System.Linq;
using App.Resources;

namespace ResourceLoading
{
    public abstract class ResourceLoaderBase
    {
		protected readonly IResourceProvider ResourceCatalog;
        protected readonly string[] CatalogNames;
        protected ResourceLoaderBase(IResourceProvider resourceProvider)
        {
			ResourceCatalog = resourceProvider;
            CatalogNames = resourceProvider.GetResourceCatalogs().ToArray();
        }

        protected System.IO.Stream OpenResourceStream(string resource)
        {
            return ResourceCatalog.GetResourceBy(resource);
        }

        protected string FormatResourceName(string resource)
        {
            string[] parts = resource.Split('.');
            var builder = new StringBuilder();
            foreach (var part in parts)
            {
                // The comparison is exact and case-sensitive, so only parts that spell a catalog
                // name letter for letter get a slash.
                var catalog = CatalogNames.FirstOrDefault(p => p.Equals(part, StringComparison.InvariantCulture));
                builder.Append(part);
                // With catalog images, images.icons.logo.png builds images/icons.logo.png. here.
                builder.Append(catalog != null ? "/" : ".");
            }
            // Removes the separator added after the last part; an empty input yields an empty
            // string.
            builder.Length -= 1;
            return builder.ToString();
        }
	}
}
