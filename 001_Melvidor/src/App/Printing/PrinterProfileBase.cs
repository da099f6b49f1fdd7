/*
 * Abstract profile storage that wraps an ObjectCache opened on the given path and keeps the
 * session, source and printer name for subclasses. Save writes the printer name into the store
 * before saving it, Load reloads the store, and LoadModels reads saved models back as fresh
 * copies. Progress events from the store reach both the constructor's handler and handlers added
 * through IProfileStorage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using App.Storage;
using PrinterCatalog;
using Melvidor.Data;
using Melvidor.Printers.JsonSerializationClasses;
using App.Slicing.Session;
using ProfileStorage;
using ModelStorage;
using StringResources;

namespace App.Printing;

public abstract class PrinterProfileBase : IProfileStorage
{
	private readonly IStorableDocument store;

	private readonly string path;

	private readonly ISlicingSession profileSettings;

	protected ProfileSourceBase context;

	private readonly string printerName;

	public abstract DefaultProfileToJson GetDefaultProfile();

	protected IStorableDocument GetStore()
	{
		return store;
	}

	protected string Path => path;

	protected ISlicingSession GetProfileSettings()
	{
		return profileSettings;
	}

	protected string GetPrinterName()
	{
		return printerName;
	}

	protected PrinterProfileBase(string path, ISlicingSession profileSettings, EventHandler<ProgressChangedEventArgs> progressChanged, ProfileSourceBase context, string printerName)
	{
		// The handler is attached right away, so progress from any later Load or Save reaches it.
		store = new ObjectCache(path);
		GetStore().ProgressChanged += progressChanged;
		this.path = path;
		this.profileSettings = profileSettings;
		this.context = context;
		this.printerName = printerName;
	}

	public virtual Exception LastError => GetStore().LastError;

	public virtual void Save()
	{
		GetStore().WriteObject2<string>(StringTable.GetMessage(36598), GetPrinterName(), null);
		GetStore().Save();
	}

	public virtual void Load()
	{
		GetStore().Load();
	}

	public List<Model3> LoadModels(out string printerModel)
	{
		// Loads the store itself, so no earlier Load call is needed.
		GetStore().Load();
		printerModel = GetStore().ReadObject<string>(StringTable.GetMessage(35988), null);
		// The project writers store the models as an array (Model3[]).
		Model3[] observableCollection = GetStore().ReadObject<Model3[]>(StringTable.GetMessage(36082), null);
		if (observableCollection != null)
		{
			// Each model becomes its transformed copy with one default matrix, no mirror flip and
			// a new Guid, so loading the same file twice gives distinct ids.
			return observableCollection.Select(delegate(Model3 m)
			{
				Model3 model = m.GetTransformedModel(false, true, true);
				model.TransformationMatrixes = new List<Matrix4> { new Matrix4() };
				model.MirrorFlip = false;
				model.Id = Guid.NewGuid();
				return model;
			}).ToList();
		}
		// A missing model entry yields an empty list, never null.
		return new List<Model3>();
	}

	event EventHandler<ProgressChangedEventArgs> IProfileStorage.ProgressChanged
	{
		add
		{
			GetStore().ProgressChanged += value;
		}
		remove
		{
			GetStore().ProgressChanged -= value;
		}
	}
}
