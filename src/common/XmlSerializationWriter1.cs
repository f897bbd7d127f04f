/*
 * Writes MEMBERS objects as XML in the shape XmlSerializationReader1 reads back. Write4_MEMBERS
 * writes the document start and the MEMBERS root through Write1_MEMBERS. Write1_MEMBERS wraps the
 * entries in an A element with one E per TextEntry, and Write2_TextEntry writes each entry as K, T
 * and D children. Write3_Object writes a value typed only as object, adding xsi:type so a reader
 * can pick the matching type.
 */
namespace com.sap.bi.et.common {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    public class XmlSerializationWriter1 : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// With needType false, the object must be exactly MEMBERS; a derived type throws rather
        /// than being written under this element name.
        /// </summary>
        private void Write1_MEMBERS(string n, string ns, BExDeSerHelpers.MEMBERS o, bool needType) {
            if ((!needType)) {
                System.Type t = o.GetType();
                if ((t == typeof(BExDeSerHelpers.MEMBERS))) {
                }
                else {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)));
            if ((needType == true)) {
                this.WriteXsiType("MEMBERS", "");
            }
            BExDeSerHelpers.TextEntry[] a_2 = o.TextEntries;
            // A null TextEntries writes no A element, which reads back as unassigned; an empty
            // array writes an empty A, which reads back as an empty array.
            if ((a_2 != null)) {
                this.WriteStartElement("A", "");
                for (int ia_2 = 0; ia_2 < a_2.Length; ia_2++) {
                    this.Write2_TextEntry("E", "", a_2[ia_2], true, false);
                }
                this.WriteEndElement();
            }
            this.WriteEndElement(((object)(o)));
        }
        
        /// <summary>
        /// A null entry with isNullable true becomes an xsi:nil E, so its slot survives a round
        /// trip; with isNullable false, nothing is written.
        /// </summary>
        private void Write2_TextEntry(string n, string ns, BExDeSerHelpers.TextEntry o, bool isNullable, bool needType) {
            if ((((object)(o)) == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType)) {
                System.Type t = o.GetType();
                if ((t == typeof(BExDeSerHelpers.TextEntry))) {
                }
                else {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)));
            if ((needType == true)) {
                this.WriteXsiType("TextEntry", "");
            }
            // The base WriteElementString writes nothing for a null value, so a null Key, Text or
            // DocuExist omits its element and reads back as unassigned.
            this.WriteElementString("K", "", o.Key);
            this.WriteElementString("T", "", o.Text);
            this.WriteElementString("D", "", o.DocuExist);
            this.WriteEndElement(((object)(o)));
        }
        
        private void Write3_Object(string n, string ns, object o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType)) {
                System.Type t = o.GetType();
                if ((t == typeof(object))) {
                }
                else  {
                    if ((t == typeof(BExDeSerHelpers.MEMBERS))) {
                        this.Write1_MEMBERS(n, ns, ((BExDeSerHelpers.MEMBERS)(o)), true);
                        return;
                    }
                    if ((t == typeof(BExDeSerHelpers.TextEntry))) {
                        this.Write2_TextEntry(n, ns, ((BExDeSerHelpers.TextEntry)(o)), isNullable, true);
                        return;
                    }
                    // Arrays get an explicit ArrayOfTextEntry xsi:type and, unlike the A wrapper,
                    // are written straight to Writer.
                    if ((t == typeof(BExDeSerHelpers.TextEntry[]))) {
                        this.Writer.WriteStartElement(n, ns);
                        this.WriteXsiType("ArrayOfTextEntry", "");
                        BExDeSerHelpers.TextEntry[] a_4 = ((BExDeSerHelpers.TextEntry[])(o));
                        if ((a_4 != null)) {
                            for (int ia_4 = 0; ia_4 < a_4.Length; ia_4++) {
                                this.Write2_TextEntry("E", "", a_4[ia_4], true, false);
                            }
                        }
                        this.Writer.WriteEndElement();
                        return;
                    }
                    this.WriteTypedPrimitive(n, ns, o, true);
                    return;
                }
            }
            // Only an instance of plain object, or any value when needType is true, reaches here,
            // and it is written as an empty element.
            this.WriteStartElement(n, ns, o);
            this.WriteEndElement(o);
        }

        protected override void InitCallbacks() {
        }
        
        public void Write4_MEMBERS(object o) {
            this.WriteStartDocument();
            // A null root writes an empty MEMBERS element, which the reader turns into a MEMBERS
            // object rather than null.
            if ((o == null)) {
                this.WriteEmptyTag("MEMBERS", "");
                return;
            }
            this.TopLevelElement();
            this.Write1_MEMBERS("MEMBERS", "", ((BExDeSerHelpers.MEMBERS)(o)), false);
        }
    }
}
