/*
 * Carries one envelope's uid under tag 1, its share count under tag 2 and a repeated long gets
 * under tag 3. Each element of gets is sent as its own varint, because the list is not marked
 * packed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game
{
	/// <summary>
	/// Red envelope detail: envelope id (uid), number of shares and the grabs taken, each uid*10000+coins.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MHongBaoObj")]
	public class MHongBaoObj : IExtensible
	{
		public MHongBaoObj() {}
		
		private long _uid = default(long);
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private int _num = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		/// <summary>
		/// Under the uid*10000+coins packing, uid 812 taking 35 coins arrives as 8120035. Dividing
		/// by 10000 gives 812 with remainder 35, so one grab must stay under 10000 coins to decode.
		/// </summary>
		private readonly List<long> _gets = new List<long>();
		[ProtoMember(3, Name=@"gets", DataFormat = DataFormat.TwosComplement)]
		public List<long> gets
		{
			get { return _gets; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
