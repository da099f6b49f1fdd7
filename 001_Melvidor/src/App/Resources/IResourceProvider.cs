/*
 * Declares listing resource names and catalogs, and opening a resource by name as a Stream.
 */
using System.Collections.Generic;

namespace App.Resources
{
	public interface IResourceProvider
	{
		IEnumerable<string> GetAllResourceNames();

		System.IO.Stream GetResourceBy(string name);

		IEnumerable<string> GetResourceCatalogs();
	}
}
