/*
 * Reads a PLY file, either text or binary in either byte order, into one Model3. Load checks the
 * first line, then calls ReadHeader once per header line until end_header; the header sets the
 * format, element counts and which vertex properties exist. Those fields must be set before
 * ReadPoint and ReadTriangles run, because the binary record layout is derived from them. Vertices
 * are read first, then faces, each polygon split into a fan of triangles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ModelLoaders;
using Melvidor.Data;

#pragma warning disable 0219

namespace StlImport
{
	public class StlImporter : ModelLoader
	{
		private enum Format
		{
			Ascii, Le, Be
		};
		
		private Format m_format;
		/// <summary>
		/// Which element the following property lines belong to; both false means properties of
		/// other elements are ignored.
		/// </summary>
		private bool m_isElementVertex;
		private int m_vertexCount;
		private bool m_isVertexHasNormal;
		private bool m_isVertexHasColor;
		private bool m_isVertexHasScalar;
		private bool m_isElementFace;
		private int m_faceCount;
		/// <summary>
		/// Selects 4-byte indices when true, otherwise 2-byte ones.
		/// </summary>
		private bool m_isVertexIndexInt;

		public override bool IsLoaded => false;

		public override List<Model3> Load( Stream stream )
		{
			Model3 result = new Model3();

			ReportProgress( 1 );

			using ( StreamReader sr = new StreamReader( stream ) )
			{
				if ( sr.ReadLine() != "ply" )
					throw new Exception( "To nie jest plik PLY!" );

				for ( ; ReadHeader( sr ); ) ;

				BinaryReader binary = default( BinaryReader );

				if ( m_format != Format.Ascii )
				{
					// The StreamReader's internal charPos field is used as the byte offset where
					// header text ended, and the base stream is moved there so binary reading
					// starts right after end_header.
					int binaryStart = (int)sr.GetType().InvokeMember( "charPos", System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField, null, sr, null );
					sr.BaseStream.Seek( binaryStart, SeekOrigin.Begin );

					// leaveOpen keeps the base stream open for the StreamReader that owns it.
					binary = new BinaryReader( sr.BaseStream, System.Text.Encoding.Default, true );
				}


				// Capacity is capped by the stream length so a huge declared count cannot force a
				// huge allocation before reading.
				List<Point3> points = new List<Point3>( (int)Math.Min( m_vertexCount, stream.Length ) );

				for ( int i = 0; i < m_vertexCount; i++ )
					points.Add( ReadPoint( sr, binary ) );

				result.Vertices = points;

				List<TriangleIndices> triangles = new List<TriangleIndices>( (int)Math.Min( m_faceCount, stream.Length ) );

				// points.Count is passed so ValidateTriangle can check each index triple against
				// the number of vertices read.
				for ( int i = 0; i < m_faceCount; i++ )
					triangles.AddRange( ReadTriangles( sr, binary, points.Count ) );

				result.Triangles = triangles;

				if ( stream.Position < stream.Length )
				{
					throw new Exception( $"Odczyt danych nie zakończony poprawnie! {stream.Position}/{stream.Length}" );
				}
			}

			ReportProgress( 100 );

			if ( result.Vertices.Count == 0 || result.Triangles.Count == 0 )
				throw new Exception( "Plik nie zawiera żadnego modelu!" );

			return new List<Model3> { result };
		}

		private bool ReadHeader( StreamReader sr )
		{
			// Collapsing whitespace runs to one space makes Split yield one token per word.
			string line = Regex.Replace( sr.ReadLine(), @"\s+", " " );
			if ( line == null )
				return false;

			if ( String.IsNullOrWhiteSpace( line ) )
				return true;

			string[] args = line.Split( ' ' );
			// Unrecognised keywords such as comments fall through and reading continues.
			switch ( args[0] )
			{
				case "format":
					switch ( args[1] )
					{
						case "ascii":
							m_format = Format.Ascii;
							break;
						case "binary_little_endian":
							m_format = Format.Le;
							break;
						case "binary_big_endian":
							m_format = Format.Be;
							break;
						default:
							throw new Exception( "Nieprawidłowa wartość \"format\"" );
					}
					break;
				case "element":
					if ( args[1] == "vertex" )
					{
						m_isElementVertex = true;
						m_isElementFace = false;
						m_vertexCount = Convert.ToInt32( args[2] );
						if ( m_vertexCount < 0 )
							throw new Exception( "Nieprawidłowa liczba elementów \"vertex\"" );
					}
					else if ( args[1] == "face" )
					{
						m_isElementVertex = false;
						m_isElementFace = true;
						m_faceCount = Convert.ToInt32( args[2] );
						if ( m_faceCount < 0 )
							throw new Exception( "Nieprawidłowa liczba elementów \"face\"" );
					}
					else
					{
						m_isElementVertex = false;
						m_isElementFace = false;
					}
					break;
				case "property":
					// ReadPoint skips these in a fixed order, normals then colour then scalar,
					// whatever order the header lists them in.
					if ( m_isElementVertex )
					{
						switch ( args[2] )
						{
							case "red":
							case "green":
							case "blue":
								m_isVertexHasColor = true;
								break;
							case "nx":
							case "ny":
							case "nz":
								m_isVertexHasNormal = true;
								break;
							default:
								if ( args[2] == StringResources.StringTable.GetMessage( 38130 ) )
									m_isVertexHasScalar = true;
								break;
						}
					}
					else if ( m_isElementFace && args.Length == 5 )
					{
						if ( args[4] == "vertex_index" || args[4] == "vertex_indices" )
						{
							// Any index type other than a 32-bit one is read as a two-byte signed value by
							// ReadInt.
							m_isVertexIndexInt = args[3] == "int" || args[3] == "uint" || args[3] == "int32" || args[3] == "uint32";
						}
					}
					break;
				case "end_header":
					return false;
			}

			return true;
		}

		private Point3 ReadPoint( StreamReader sr, BinaryReader binary )
		{
			if ( m_format == Format.Ascii )
			{
				// Text vertices take the first three tokens of a line; any extra properties are
				// ignored, and one blank line is skipped.
				string[] args = Regex.Replace( sr.ReadLine(), @"\s+", " " ).Split( ' ' );

				if ( args.Length == 1 && String.IsNullOrWhiteSpace( args[0] ) )
					args = Regex.Replace( sr.ReadLine(), @"\s+", " " ).Split( ' ' );

				return ModelLoader.ValidatePoint( new Point3( Convert.ToDouble( args[0], System.Globalization.CultureInfo.InvariantCulture ), Convert.ToDouble( args[1], System.Globalization.CultureInfo.InvariantCulture ), Convert.ToDouble( args[2], System.Globalization.CultureInfo.InvariantCulture ) ) );
			}

			float x = ReadFloat( binary );
			float y = ReadFloat( binary );
			float z = ReadFloat( binary );

			if ( m_isVertexHasNormal )
			{
				ReadFloat( binary );
				ReadFloat( binary );
				ReadFloat( binary );
			}

			if ( m_isVertexHasColor )
			{
				binary.ReadByte();
				binary.ReadByte();
				binary.ReadByte();
			}

			if ( m_isVertexHasScalar )
			{
				ReadFloat( binary );
			}

			return ModelLoader.ValidatePoint( new Point3( x, y, z ) );
		}

		private List<TriangleIndices> ReadTriangles( StreamReader sr, BinaryReader binary, int currentCount )
		{
			List<TriangleIndices> list = new List<TriangleIndices>();

			if ( m_format == Format.Ascii )
			{
				string[] args = Regex.Replace( sr.ReadLine(), @"\s+", " " ).Split( ' ' );

				// A polygon with n corners gives n-2 triangles sharing the first index; "4 0 1 2
				// 3" yields (0,1,2) and (0,2,3).
				int max = Convert.ToInt32( args[0] ) - 2;

				for ( int i = 0; i < max; i++ )
				{
					list.Add( ModelLoader.ValidateTriangle( new TriangleIndices( Convert.ToInt32( args[1] ), Convert.ToInt32( args[i + 2] ), Convert.ToInt32( args[i + 3] ) ), currentCount ) );
				}
			}
			else
			{
				// The binary corner count is read as a single byte.
				byte count = binary.ReadByte();
				int[] indices = new int[count];

				for ( byte i = 0; i < count; i++ )
					indices[i] = ReadInt( binary );

				count -= 2;

				for ( int i = 0; i < count; i++ )
				{
					list.Add( ModelLoader.ValidateTriangle( new TriangleIndices( indices[0], indices[i + 1], indices[i + 2] ), currentCount ) );
				}
			}

			return list;
		}

		private float ReadFloat( BinaryReader br )
		{
			byte[] bytes = br.ReadBytes( 4 );

			// Bytes are reversed only when the file's byte order differs from the machine's.
			if ( (m_format == Format.Le && !BitConverter.IsLittleEndian) || (m_format == Format.Be && BitConverter.IsLittleEndian) )
				Array.Reverse( bytes );

			return BitConverter.ToSingle( bytes, 0 );
		}

		private int ReadInt( BinaryReader br )
		{
			byte[] bytes = br.ReadBytes( m_isVertexIndexInt ? 4 : 2 );

			if ( (m_format == Format.Le && !BitConverter.IsLittleEndian) || (m_format == Format.Be && BitConverter.IsLittleEndian) )
				Array.Reverse( bytes );

			// ToInt16 is signed, so 2-byte indices above 32767 come back negative.
			return m_isVertexIndexInt ? BitConverter.ToInt32( bytes, 0 ) : BitConverter.ToInt16( bytes, 0 );
		}
	}
}
