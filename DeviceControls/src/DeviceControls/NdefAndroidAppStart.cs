/*
 * Builds a single NDEF record that carries an Android application package name as its UTF-8
 * payload under the external type "android.com:pkg", and serializes it to bytes. The constructor
 * fixes the type name format and the type, PackageName fills the payload, and ToByteArray lays out
 * the header, lengths, type, id and payload in that order. The byte-array setters copy their
 * input, so later changes to a caller's array do not alter the record.
 */
using System;
using System.Linq;
using System.Text;

namespace DeviceControls
{
    class NdefAndroidAppStart
    {
        /// <summary>
        /// Values 0 to 7 are the three-bit type name format codes; ToByteArray ORs the value
        /// straight into the low bits of the header byte.
        /// </summary>
        public enum TypeNameFormatType : int { Empty, NfcRtd, Mime, Uri, ExternalRtd, Unknown, Unchanged, Reserved };

        private static readonly byte[] AndroidAppRecordType = Encoding.UTF8.GetBytes("android.com:pkg");

        public TypeNameFormatType TypeNameFormat { get; set; }

        protected byte[] _type;
        public virtual byte[] Type
        {
            get { return _type; }
            set
            {
                if (value == null) _type = null;
                else
                {
                    _type = new byte[value.Length];
                    Array.Copy(value, _type, value.Length);
                }
            }
        }

        private byte[] _id;
        public byte[] Id
        {
            get { return _id; }
            set
            {
                if (value == null) _id = null;
                else
                {
                    _id = new byte[value.Length];
                    Array.Copy(value, _id, value.Length);
                }
            }
        }

        protected byte[] _payload;
        public virtual byte[] Payload
        {
            get { return _payload; }
            set
            {
                if (value == null) _payload = null;
                else
                {
                    _payload = new byte[value.Length];
                    Array.Copy(value, _payload, value.Length);
                }
            }
        }

        public string PackageName
        {
            get
            {
                // A null or empty payload reads back as an empty string rather than null.
                if (Payload == null || Payload.Length == 0) return string.Empty;
                return Encoding.UTF8.GetString(Payload, 0, Payload.Length);
            }
            set
            {
                if (value == null) Payload = null;
                else
                {
                    Encoding _encoder = Encoding.UTF8;
                    int _byteCount = _encoder.GetByteCount(value);
                    Payload = new byte[_byteCount];
                    // The payload is sized to the exact UTF-8 byte count, so multi-byte characters
                    // fit with no padding.
                    _encoder.GetBytes(value, 0, value.Length, Payload, 0);
                }
            }
        }

        public NdefAndroidAppStart()
        {
            TypeNameFormat = TypeNameFormatType.ExternalRtd;
            _type = new byte[AndroidAppRecordType.Length];
            Array.Copy(AndroidAppRecordType, _type, AndroidAppRecordType.Length);
        }
        public NdefAndroidAppStart(string packageName)
            : this()
        {
            PackageName = packageName;
        }

        public byte[] ToByteArray()
        {
            System.IO.MemoryStream _msRaw = new System.IO.MemoryStream();
            NdefAndroidAppStart rec = this;
            // Bits 7 and 6 mark the record as both the first and the last of its message, since it
            // is always written alone. For a package name with no Id, ExternalRtd (4) gives
            // 0x80|0x40|0x10|0x04 = 0xD4.
            byte _messageFirstLast = (byte)((byte)rec.TypeNameFormat | (1 << 7) | (1 << 6));
            // Short-record flag: a payload under 255 bytes gets a one-byte length field, and
            // anything longer gets a four-byte field.
            if (rec.Payload == null || rec.Payload.Length < 255)
                _messageFirstLast |= (1 << 4);
            if (rec.Id != null && rec.Id.Length > 0)
                _messageFirstLast |= (1 << 3);
            _msRaw.WriteByte(_messageFirstLast);
            // The type length is a single byte; the default type set by the constructor is 15
            // bytes long.
            if (rec.Type == null)
                _msRaw.WriteByte((byte)0);
            else
                _msRaw.WriteByte((byte)rec.Type.Length);
            if (rec.Payload == null)
                _msRaw.WriteByte((byte)0);
            else if ((_messageFirstLast & (1 << 4)) != 0)
                _msRaw.WriteByte((byte)rec.Payload.Length);
            else
            {
                // The long form writes the length big-endian, so a 300-byte payload gives the
                // bytes 00 00 01 2C.
                uint payloadLength = (uint)rec.Payload.Length;
                _msRaw.WriteByte((byte)(payloadLength >> 24));
                _msRaw.WriteByte((byte)(payloadLength >> 16));
                _msRaw.WriteByte((byte)(payloadLength >> 8));
                _msRaw.WriteByte((byte)(payloadLength & 0xFF));
            }

            // The id length byte is written only when the IL flag was set above, and that flag
            // requires a non-empty Id.
            if (rec.Id != null && (_messageFirstLast & (1 << 3)) != 0)
                _msRaw.WriteByte((byte)rec.Id.Length);
            if (rec.Type != null && rec.Type.Length > 0)
                _msRaw.Write(rec.Type, 0, rec.Type.Length);
            if (rec.Id != null && rec.Id.Length > 0)
                _msRaw.Write(rec.Id, 0, rec.Id.Length);
            if (rec.Payload != null && rec.Payload.Length > 0)
                _msRaw.Write(rec.Payload, 0, rec.Payload.Length);

            return _msRaw.ToArray();
        }
    }
}
