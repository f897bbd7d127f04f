/*
 * Adapts XmlSerializer to a fixed reader and writer pair for the MEMBERS document. CreateReader
 * and CreateWriter supply XmlSerializationReader1 and XmlSerializationWriter1, and Serialize and
 * Deserialize cast the instances they are handed back to these types to call their MEMBERS entry
 * points.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace com.sap.bi.et.common
{
    public class BExTextPoolMembersSerializer : XmlSerializer
    {
        public BExTextPoolMembersSerializer()
        {
        }

        override protected XmlSerializationReader CreateReader()
        {

            return new XmlSerializationReader1();
        }

        override protected XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriter1();
        }

        /// <summary>
        /// Tells whether the reader stands at a MEMBERS element in the empty namespace, the only
        /// root that Read5_MEMBERS accepts.
        /// </summary>
        override public bool CanDeserialize(XmlReader xmlReader)
        {
           return xmlReader.IsStartElement("MEMBERS", "");
        }

        override protected void Serialize(Object objectToSerialize, XmlSerializationWriter writer)
        {
            ((XmlSerializationWriter1)writer).Write4_MEMBERS(objectToSerialize);
        }

        override protected Object Deserialize(XmlSerializationReader reader)
        {
            // The casts here and in Serialize assume the base class passes back the instances made
            // by CreateReader and CreateWriter; an instance of any other class throws
            // InvalidCastException.
            return ((XmlSerializationReader1)reader).Read5_MEMBERS();
        }
    }
}
