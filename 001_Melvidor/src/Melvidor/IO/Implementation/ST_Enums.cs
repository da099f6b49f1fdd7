#pragma warning disable
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System;



namespace Melvidor.IO.Implementation
{
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[Serializable]
	public enum ST_ActionType
	{
		insert,
		remove,
		assemble,
		use,
		other,
	}

	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum ST_ContentType
	{
		[XmlEnum("image/jpeg")]
		imagejpeg,
		[XmlEnum("image/png")]
		imagepng,
	}

	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum ST_GeometryType
	{
		model,
		support,
	}

	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum ST_MaterialType
	{
		ABS,
		PLA,
		PVA,
		powder,
		composite,
		solidwood,
		solidmetal,
	}

	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum ST_ObjectFit
	{
		exact,
		tight,
		loose,
		clearance,
	}

	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum ST_ObjectType
	{
		model,
		support,
		slice,
	}

	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum ST_TileStyle
	{
		none,
		repeat,
		reflect,
	}

	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum ST_Unit
	{
		micron,
		millimeter,
		centimeter,
		inch,
		foot,
		meter,
	}
}
