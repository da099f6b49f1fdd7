/*
 * Loads every resource named by ResourceCatalog into a ChromiumWebBrowser's in-memory request
 * handler factory. AttachBrowser installs an InMemoryResourceFactory when the browser has none.
 * For each resource it copies the stream into a byte array, picks a type string by the name's
 * suffix, and registers the bytes under a prefixed name.
 */
using ResourceLoading;
using CefSharp;
using CefSharp.WinForms;
using ResourceFactories;
using System;
using System.IO;
using StringResources;
using App.Resources;
using Browsing.Views;

namespace Browsing.Handlers
{
    public class EmbeddedResourceHandler : ResourceLoaderBase, IBrowserView
	{
		public EmbeddedResourceHandler(IResourceProvider provider) : base(provider)
		{
		}

        /// <summary>
        /// Initializes the ChromiumBrowser resource handler factory.
        /// </summary>
        /// <param name="browser"></param>
        public void AttachBrowser( ChromiumWebBrowser browser )
		{
			if ( browser.ResourceRequestHandlerFactory == null )
			{
				browser.ResourceRequestHandlerFactory = new InMemoryResourceFactory();
			}
			// Any factory already on the browser must be an InMemoryResourceFactory, or this cast
			// throws.
			var factory = ( InMemoryResourceFactory ) browser.ResourceRequestHandlerFactory;
			foreach ( string value in ResourceCatalog.GetAllResourceNames() )
			{
				Stream s = OpenResourceStream( value );
				string name = FormatResourceName( value );
				using Stream stream = new MemoryStream();
				s.CopyTo( stream );
				// Default type text; the first of the two suffix checks that matches replaces it.
				string text = StringTable.GetMessage( 6942 );
				if ( name.EndsWith( StringTable.GetMessage( 6964 ) ) )
				{
					text = StringTable.GetMessage( 6976 );
				}
				else if ( name.EndsWith( StringTable.GetMessage( 6996 ) ) )
				{
					text = StringTable.GetMessage( 7008 );
				}
				// The key is a fixed table prefix plus the formatted name, and the copied bytes
				// are passed as one array.
				factory.RegisterHandler( StringTable.GetMessage( 7038 ) + name, ( ( MemoryStream ) stream ).ToArray(), text, false );
			}
		}
	}
}
