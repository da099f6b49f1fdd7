/*
 * Builds a licensing activation request: Add feeds two-byte entries into a SHA-256 hash in 64-byte
 * blocks, Complete pads the last block and finalizes the digest, and GetBytes packs the digest,
 * entry count, timestamp and identifier, then RSA-encrypts them and can append a one-byte
 * checksum. A request built from raw bytes is returned as stored. The order is Add, then Complete,
 * then GetBytes; Reset starts over.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BinaryPacking;
using ByteTransforms2;
using StringResources;
using Transformers;
using U6TqbXF5s098AmNphxf;
using Crc8Checksum;

namespace App.Licensing
{
	public class ActivationRequest
	{
		private readonly ITransformer<byte[]> _keyTransformer;

		private byte[] _identifier;

		private byte[] _block;

		private uint _blockOffset;

		private uint _entryCount;

		private byte[] _digest;

		private HashAlgorithm _hash;

		private byte[] _rawRequest;

		public ActivationRequest()
		{
			Reset();
			_keyTransformer = new BigEndianConverter();
		}

		public ActivationRequest(byte[] rawRequest)
		{
			_rawRequest = rawRequest;
			_keyTransformer = new BigEndianConverter();
		}

		private byte[] BuildPayload()
		{
			if (_rawRequest != null)
			{
				return null;
			}
			// The 32-byte SHA-256 digest, 4-byte count, 4-byte timestamp and 9 identifier bytes
			// make 49; Digest is set only by Complete, so Complete must run first.
			byte[] array = new byte[49];
			using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(array, writable: true)))
			{
				binaryWriter.Write(Digest);
				binaryWriter.Write(_entryCount);
				binaryWriter.Write(GetTimestamp());
				binaryWriter.Write(_identifier);
			}
			return array;
		}

		private static uint GetTimestamp()
		{
			return (uint)(DateTime.UtcNow.Ticks - DateTime.Parse(StringTable.GetMessage(82804)).Ticks);
		}

		public byte[] GetBytes(bool withChecksum)
		{
			if (_rawRequest != null)
			{
				if (!withChecksum)
				{
					return _rawRequest.Take(128).ToArray();
				}
				return _rawRequest;
			}
			byte[] array = BuildPayload();
			RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider();
			RSAParameters parameters = ConvertKey(aANJa4FGCaUpucNbT1Q.t6JKonFj9fa());
			rSACryptoServiceProvider.ImportParameters(parameters);
			// Passing false selects PKCS#1 v1.5 padding; only the modulus and exponent are
			// imported, so the key can encrypt but not decrypt.
			array = rSACryptoServiceProvider.Encrypt(array, false);
			if (withChecksum)
			{
				byte[] array2 = new byte[array.Length + 1];
				array.CopyTo(array2, 0);
				array2[array.Length] = Checksum.Compute(array);
				array = array2;
			}
			return array;
		}

		public string Identifier
		{
			get
			{
				return Encoding.ASCII.GetString(_identifier);
			}
			set
			{
				// ASCII encoding yields one byte per character, so the identifier fills exactly
				// the 9 bytes that BuildPayload writes.
				if (value.Length != 9)
				{
					throw new ArgumentException(StringTable.GetMessage(82846));
				}
				_identifier = Encoding.ASCII.GetBytes(value);
			}
		}

		public uint EntryCount
		{
			get
			{
				return _entryCount;
			}
		}

		public byte[] Digest
		{
			get
			{
				return (byte[])_digest.Clone();
			}
		}

		public void Add(byte code, IBinaryPacked item)
		{
			if (item.IsValid)
			{
				return;
			}
			// Each entry takes two bytes, so a block holds 32 entries; the 33rd Add hashes the
			// full block and then writes at offsets 0 and 1.
			if (_blockOffset >= 64u)
			{
				FlushBlock();
			}
			_block[(int)_blockOffset++] = code;
			_block[(int)_blockOffset++] = item.Version;
			_entryCount++;
		}

		public void Reset()
		{
			_hash = new SHA256Managed();
			_block = new byte[64];
			_blockOffset = 0u;
			_entryCount = 0u;
			Identifier = StringTable.GetMessage(82934);
		}

		public void Complete()
		{
			PadBlock();
			// If the block was exactly full, PadBlock writes nothing and the whole block is
			// hashed.
			_hash.TransformFinalBlock(_block, 0, 64);
			_digest = (byte[])_hash.Hash.Clone();
		}

		private void FlushBlock()
		{
			_hash.TransformBlock(_block, 0, 64, _block, 0);
			_blockOffset = 0u;
		}

		private void PadBlock()
		{
			for (uint num = _blockOffset; num < 64; num++)
			{
				_block[(int)num] = 105;
			}
		}

		internal bool IsPrebuilt()
		{
			return _rawRequest != null;
		}

		private RSAParameters ConvertKey(RSAParameters key)
		{
			return new RSAParameters
			{
				Modulus = _keyTransformer.Transform(key.Modulus),
				Exponent = _keyTransformer.Transform(key.Exponent)
			};
		}
	}
}
