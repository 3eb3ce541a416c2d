/*
 * Holds the settings of an encryption run: a password, a key container name, salt size, header and
 * text-encoding choices, a length limit and an RSA provider, plus a key and IV that are built on
 * first use. GetKey and GetInitVector call KeyGenerator.Generate with this object whenever their
 * cached array is null. Changing the container name or salt size clears both arrays so they are
 * built again. The state goes to and from XML: WriteXml writes one wrapping element with a child
 * per setting, and ReadXml reads those children back in any order.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Xml;
using TestPlan;

/// <summary>
/// 加密选项
/// </summary>
internal sealed class EncryptionOptions
{
    private String _password;
    private String _containerName;
    private Boolean _useHeader;
    private TextEncoding _encoding;
    private byte[] _key;
    private byte[] _initVector;
    /// <summary>
    /// Starts at 7, the lowest size SetSaltSize accepts.
    /// </summary>
    private Int32 _saltSize = 7;
    /// <summary>
    /// Starts with no length limit; see GetMaxLength.
    /// </summary>
    private Boolean _unlimited = true;
    /// <summary>
    /// Created per instance and replaced when the container name changes, so a provider taken from
    /// GetRsaProvider can be disposed by a later SetContainerName.
    /// </summary>
    private RSACryptoServiceProvider _rsaProvider = CryptoHelper.CreateRsaProvider();

    public EncryptionOptions()
    {
    }

    public String GetPassword()
    {
        return this._password;
    }

    public void SetPassword(String password)
    {
        this._password = password;
    }

    public String GetContainerName()
    {
        return this._containerName;
    }

    public void SetContainerName(String containerName)
    {
        // A new container disposes the RSA provider and drops the cached key and IV. The next GetKey or
        // GetInitVector builds them again.
        if (containerName != this._containerName)
        {
            this._containerName = containerName;
            this._rsaProvider.Dispose();
            this._rsaProvider = CryptoHelper.CreateRsaProvider();
            this._key = null;
            this._initVector = null;
        }
    }

    public Int32 GetSaltSize()
    {
        return this._saltSize;
    }

    public void SetSaltSize(Int32 saltSize)
    {
        // The valid range is 7 to 63 inclusive, so 6 or 64 throws while 63 is accepted. Setting
        // the current size again keeps the cached key and IV.
        if (saltSize < 7 || saltSize > 63)
        {
            throw new ArgumentOutOfRangeException(StringTable.Get(-1169756019), StringTable.Get(-1169755909));
        }
        if (saltSize != this._saltSize)
        {
            this._key = null;
            this._initVector = null;
            this._saltSize = saltSize;
        }
    }

    public TextEncoding GetEncoding()
    {
        return this._encoding;
    }

    public void SetEncoding(TextEncoding encoding)
    {
        this._encoding = encoding;
    }

    public Boolean GetUseHeader()
    {
        return this._useHeader;
    }

    public void SetUseHeader(Boolean useHeader)
    {
        this._useHeader = useHeader;
    }

    public Boolean GetUnlimited()
    {
        return this._unlimited;
    }

    public void SetUnlimited(Boolean unlimited)
    {
        this._unlimited = unlimited;
    }

    public Int32 GetMaxLength()
    {
        // With the limit on, the maximum is 65535, the largest unsigned 16-bit value.
        if (this._unlimited)
        {
            return Int32.MaxValue;
        }
        return 65535;
    }

    internal RSACryptoServiceProvider GetRsaProvider()
    {
        return this._rsaProvider;
    }

    internal byte[] GetKey()
    {
        // When nothing is cached, KeyGenerator.Generate is given this object and the field is read
        // again afterwards, so the result is whatever that call left in _key.
        if (this._key == null)
        {
            KeyGenerator.Generate(this);
        }
        return this._key;
    }

    internal void SetKey(byte[] key)
    {
        this._key = key;
    }

    internal byte[] GetInitVector()
    {
        if (this._initVector == null)
        {
            KeyGenerator.Generate(this);
        }
        return this._initVector;
    }

    internal void SetInitVector(byte[] initVector)
    {
        this._initVector = initVector;
    }

    public void LoadFromXml(String xml)
    {
        // The string is parsed as element content with DTDs refused and no resolver, so it cannot
        // pull in outside entities or documents.
        XmlTextReader reader = new XmlTextReader(xml, XmlNodeType.Element, null);
        reader.DtdProcessing = DtdProcessing.Prohibit;
        reader.XmlResolver = null;
        this.ReadXml(reader);
        reader.Close();
    }

    public String ToXmlString(Boolean includePrivateData)
    {
        StringWriter stringWriter = new StringWriter();
        XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
        this.WriteXml(xmlWriter, includePrivateData);
        xmlWriter.Close();
        String xml = stringWriter.ToString();
        stringWriter.Close();
        return xml;
    }

    public void ReadXml(XmlReader reader)
    {
        // Reads the wrapping element and then its children in any order. A setting with no child
        // element keeps its current value, and an unknown child name throws XmlSyntaxException.
        reader.ReadStartElement();
        while (reader.IsStartElement())
        {
            String name = reader.Name;
            if (name == StringTable.Get(-1169755958))
            {
                this._password = reader.ReadElementString();
            }
            else if (name == StringTable.Get(-1169756104))
            {
                // Assigned directly, so unlike SetContainerName this keeps the current RSA
                // provider and any cached key and IV.
                this._containerName = reader.ReadElementString();
            }
            else if (name == StringTable.Get(-1169756126))
            {
                // The RSA key is loaded into the existing provider rather than a new one.
                CryptoHelper.ReadRsaKey(this._rsaProvider, reader, StringTable.Get(-1169756126));
            }
            else if (name == StringTable.Get(-1169756144))
            {
                this._key = CryptoHelper.ReadBytes(reader, StringTable.Get(-1169756144));
            }
            else if (name == StringTable.Get(-1169756038))
            {
                this._initVector = CryptoHelper.ReadBytes(reader, StringTable.Get(-1169756038));
            }
            else if (name == StringTable.Get(-1169756019))
            {
                // Parsed with the invariant culture and assigned directly, so the 7 to 63 check of
                // SetSaltSize does not run here.
                this._saltSize = Int32.Parse(reader.ReadElementString(), CultureInfo.InvariantCulture);
            }
            else if (name == StringTable.Get(-1169756059))
            {
                this._useHeader = Boolean.Parse(reader.ReadElementString());
            }
            else if (name == StringTable.Get(-1169756085))
            {
                this._encoding = (TextEncoding)Enum.Parse(typeof(TextEncoding), reader.ReadElementString());
            }
            else if (name == StringTable.Get(-1169756234))
            {
                this._unlimited = Boolean.Parse(reader.ReadElementString());
            }
            else
            {
                throw new XmlSyntaxException(String.Format(StringTable.Get(-1169756254), reader.Name));
            }
        }
        reader.ReadEndElement();
    }

    public void WriteXml(XmlWriter writer, Boolean includePrivateData)
    {
        writer.WriteStartElement(StringTable.Get(-1169756288));
        // The password is written whether or not private data is requested.
        writer.WriteElementString(StringTable.Get(-1169755958), this.GetPassword());
        if (includePrivateData)
        {
            writer.WriteElementString(StringTable.Get(-1169756104), this.GetContainerName());
        }
        // The flag is passed on, so CryptoHelper.WriteRsaKey decides how much of the RSA key to
        // write.
        CryptoHelper.WriteRsaKey(this.GetRsaProvider(), writer, StringTable.Get(-1169756126), includePrivateData);
        // GetKey and GetInitVector generate missing values, so writing an object with nothing
        // cached builds a key and IV first. Both are written as Base64.
        writer.WriteElementString(StringTable.Get(-1169756144), Convert.ToBase64String(this.GetKey()));
        writer.WriteElementString(StringTable.Get(-1169756038), Convert.ToBase64String(this.GetInitVector()));
        writer.WriteElementString(StringTable.Get(-1169756019), this.GetSaltSize().ToString(CultureInfo.InvariantCulture));
        // The header flag is written only when true and the limit flag only when false. When
        // either element is missing, reading into a new object leaves its initial values of false
        // and true.
        if (this.GetUseHeader())
        {
            writer.WriteElementString(StringTable.Get(-1169756059), this.GetUseHeader().ToString(CultureInfo.InvariantCulture));
        }
        if (this.GetEncoding() != TextEncoding.Default)
        {
            writer.WriteElementString(StringTable.Get(-1169756085), this.GetEncoding().ToString());
        }
        if (!this.GetUnlimited())
        {
            writer.WriteElementString(StringTable.Get(-1169756234), this.GetUnlimited().ToString(CultureInfo.InvariantCulture));
        }
        writer.WriteEndElement();
    }
}
