/*
 * Turns a MEMBERS XML document back into BExDeSerHelpers objects. Read5_MEMBERS checks the root
 * element and hands it to Read1_MEMBERS. Read1_MEMBERS fills TextEntries from the E children of an
 * optional A wrapper, and Read2_TextEntry reads each entry from its K, T and D child elements.
 * Read3_Object reads an element whose content is chosen by xsi:type, reusing the same readers.
 * Every name test compares strings by reference against fields that InitIDs fills from the
 * reader's name table, so InitIDs must have run before any read.
 */
namespace com.sap.bi.et.common {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    public class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// This and the other id fields hold the name-table copy of each XML name. The casts to
        /// object in the name tests compare references, which match only because the reader returns
        /// LocalName and NamespaceURI from that same table.
        /// </summary>
        private string id2_EmptyNamespace;
        
        private string id7_T;
        
        private string id6_K;
        
        private string id9_ArrayOfTextEntry;
        
        private string id5_TextEntry;
        
        private string id3_A;
        
        private string id8_D;
        
        private string id4_E;
        
        private string id1_MEMBERS;
        
        /// <summary>
        /// Reads one MEMBERS element, with the cursor on its start tag. With checkType true, an
        /// xsi:type other than MEMBERS in the empty namespace throws; Read3_Object passes false
        /// because it has already matched the type.
        /// </summary>
        private BExDeSerHelpers.MEMBERS Read1_MEMBERS(bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            if (checkType) {
                if (xsiType == null || ((object)(xsiType.Name) == (object)(this.id1_MEMBERS) && (object)(xsiType.Namespace) == (object)(this.id2_EmptyNamespace))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            BExDeSerHelpers.MEMBERS o;
            try {
                // Construction goes through Activator so that a missing or inaccessible
                // parameterless constructor, or a security refusal, surfaces as the serializer's
                // own exception naming MEMBERS.
                o = ((BExDeSerHelpers.MEMBERS)(System.Activator.CreateInstance(typeof(BExDeSerHelpers.MEMBERS))));
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException("MEMBERS");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException("MEMBERS");
            }
            // MEMBERS maps no attributes, so each attribute other than a namespace declaration is
            // passed to UnknownNode instead of failing the read.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns the cursor from the last attribute to the element, which IsEmptyElement and
            // ReadStartElement need.
            this.Reader.MoveToElement();
            // An empty <MEMBERS/> yields the new object with TextEntries never assigned.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // Each branch advances the reader, either by reading the child or by UnknownNode
            // skipping it, so the loop reaches the closing tag.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (((object)(this.Reader.LocalName) == (object)(this.id3_A) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_EmptyNamespace))) {
                        // An A element marked xsi:nil leaves TextEntries unassigned, the same as a
                        // missing A.
                        if (!this.ReadNull()) {
                            BExDeSerHelpers.TextEntry[] a_0_0_0 = null;
                            int ca_0_0_0 = 0;
                            // An empty <A/> leaves the buffer null, and ShrinkArray then returns a
                            // zero-length array, so an empty A reads back as an empty array rather
                            // than as unassigned.
                            if (this.Reader.IsEmptyElement) {
                                this.Reader.Skip();
                            }
                            else {
                                this.Reader.ReadStartElement();
                                this.Reader.MoveToContent();
                                while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                                    if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object)(this.Reader.LocalName) == (object)(this.id4_E) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_EmptyNamespace))) {
                                            // EnsureArrayIndex returns a buffer with room at index
                                            // ca_0_0_0, growing it when it is full. The buffer may
                                            // be longer than the count, and ShrinkArray after the
                                            // loop cuts it to exactly ca_0_0_0, so three E
                                            // children give a three-element array.
                                            a_0_0_0 = ((BExDeSerHelpers.TextEntry[])(this.EnsureArrayIndex(((System.Array)(a_0_0_0)), ca_0_0_0, typeof(BExDeSerHelpers.TextEntry))));
                                            // Entries are read as nullable and type-checked, so an
                                            // E marked xsi:nil stores a null slot and keeps its
                                            // position.
                                            a_0_0_0[ca_0_0_0++] = this.Read2_TextEntry(true, true);
                                        }
                                        else
                                            this.UnknownNode(((object)(null)));
                                    }
                                    else
                                        this.UnknownNode(((object)(null)));
                                    this.Reader.MoveToContent();
                                }
                                // Consumes </A> so the outer loop resumes at the next child of
                                // MEMBERS.
                                this.ReadEndElement();
                            }
                            o.TextEntries = ((BExDeSerHelpers.TextEntry[])(this.ShrinkArray(((System.Array)(a_0_0_0)), ca_0_0_0, typeof(BExDeSerHelpers.TextEntry), false)));
                        }
                    }
                    else
                        this.UnknownNode(((object)(o)));
                }
                else
                    this.UnknownNode(((object)(o)));
                this.Reader.MoveToContent();
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one TextEntry from the element at the cursor. K, T and D may come in any order,
        /// and a missing one leaves its property as the constructor set it. With isNullable true,
        /// an xsi:nil element returns null before any type check.
        /// </summary>
        private BExDeSerHelpers.TextEntry Read2_TextEntry(bool isNullable, bool checkType) {
            if (isNullable && this.ReadNull()) {
                return null;
            }
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            if (checkType) {
                if (xsiType == null || ((object)(xsiType.Name) == (object)(this.id5_TextEntry) && (object)(xsiType.Namespace) == (object)(this.id2_EmptyNamespace))) {
                }
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            BExDeSerHelpers.TextEntry o;
            o = new BExDeSerHelpers.TextEntry();
            // Holds one flag per field, for K, T and D in that order. Once a field is read, a
            // repeated element of the same name falls through to UnknownNode instead of
            // overwriting it.
            bool[] fieldsRead = new bool[3];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty <E/> gives a TextEntry with no property assigned, which differs from a nil
            // E, which gives null.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!fieldsRead[0] && ((object)(this.Reader.LocalName) == (object)(this.id6_K) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_EmptyNamespace))) {
                        // ReadElementString returns the text content and moves past the end tag; a
                        // K that holds child elements makes it throw XmlException.
                        o.Key = this.Reader.ReadElementString();
                        fieldsRead[0] = true;
                    }
                    else
                        if (!fieldsRead[1] && ((object)(this.Reader.LocalName) == (object)(this.id7_T) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_EmptyNamespace))) {
                            o.Text = this.Reader.ReadElementString();
                            fieldsRead[1] = true;
                        }
                        else
                            if (!fieldsRead[2] && ((object)(this.Reader.LocalName) == (object)(this.id8_D) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_EmptyNamespace))) {
                                o.DocuExist = this.Reader.ReadElementString();
                                fieldsRead[2] = true;
                            }
                            else
                                this.UnknownNode(((object)(o)));
                }
                else
                    this.UnknownNode(((object)(o)));
                this.Reader.MoveToContent();
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element typed only as object. With checkType true, the xsi:type picks the
        /// result: no type reads an anyType primitive; MEMBERS, TextEntry and ArrayOfTextEntry in
        /// the empty namespace use this class's readers; any other name goes to ReadTypedPrimitive.
        /// With checkType false, the element becomes a bare object.
        /// </summary>
        private object Read3_Object(bool isNullable, bool checkType) {
            if (isNullable && this.ReadNull()) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType = this.GetXsiType();
                if (xsiType == null) {
                    return this.ReadTypedPrimitive(new System.Xml.XmlQualifiedName("anyType", "http://www.w3.org/2001/XMLSchema"));
                }
                if (((object)(xsiType.Name) == (object)(this.id1_MEMBERS) && (object)(xsiType.Namespace) == (object)(this.id2_EmptyNamespace))) {
                    return this.Read1_MEMBERS(false);
                }
                if (((object)(xsiType.Name) == (object)(this.id5_TextEntry) && (object)(xsiType.Namespace) == (object)(this.id2_EmptyNamespace))) {
                    // The type is already matched here, so the check is turned off while the
                    // caller's nullability is kept.
                    return this.Read2_TextEntry(isNullable, false);
                }
                if (((object)(xsiType.Name) == (object)(this.id9_ArrayOfTextEntry) && (object)(xsiType.Namespace) == (object)(this.id2_EmptyNamespace))) {
                    // Reads E children exactly as the A wrapper in Read1_MEMBERS does; a stays
                    // null only when the element is marked xsi:nil.
                    BExDeSerHelpers.TextEntry[] a = null;
                    if (!this.ReadNull()) {
                        BExDeSerHelpers.TextEntry[] z_0_0 = null;
                        int cz_0_0 = 0;
                        if (this.Reader.IsEmptyElement) {
                            this.Reader.Skip();
                        }
                        else {
                            this.Reader.ReadStartElement();
                            this.Reader.MoveToContent();
                            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    if (((object)(this.Reader.LocalName) == (object)(this.id4_E) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_EmptyNamespace))) {
                                        z_0_0 = ((BExDeSerHelpers.TextEntry[])(this.EnsureArrayIndex(((System.Array)(z_0_0)), cz_0_0, typeof(BExDeSerHelpers.TextEntry))));
                                        z_0_0[cz_0_0++] = this.Read2_TextEntry(true, true);
                                    }
                                    else
                                        this.UnknownNode(((object)(null)));
                                }
                                else
                                    this.UnknownNode(((object)(null)));
                                this.Reader.MoveToContent();
                            }
                            this.ReadEndElement();
                        }
                        a = ((BExDeSerHelpers.TextEntry[])(this.ShrinkArray(((System.Array)(z_0_0)), cz_0_0, typeof(BExDeSerHelpers.TextEntry), false)));
                    }
                    return a;
                }
                return this.ReadTypedPrimitive(xsiType);
            }
            // A bare object has no mapped attributes or children, so every attribute and child
            // node is handed to UnknownNode.
            object o;
            o = new object();
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    this.UnknownNode(((object)(o)));
                }
                else
                    this.UnknownNode(((object)(o)));
                this.Reader.MoveToContent();
            }
            this.ReadEndElement();
            return o;
        }

        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Entry point used by Deserialize. A root element other than MEMBERS in the empty
        /// namespace throws. If MoveToContent stops on something that is not an element, such as
        /// the end of input, the node goes to UnknownNode and null is returned.
        /// </summary>
        public object Read5_MEMBERS() {
            object o;
            o = null;
            this.Reader.MoveToContent();
            if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object)(this.Reader.LocalName) == (object)(this.id1_MEMBERS) && (object)(this.Reader.NamespaceURI) == (object)(this.id2_EmptyNamespace))) {
                    o = this.Read1_MEMBERS(true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(((object)(null)));
            }
            return o;
        }
        
        /// <summary>
        /// Adds each name once to the reader's name table and keeps the returned instance, which
        /// every reference comparison in this class depends on.
        /// </summary>
        protected override void InitIDs() {
            this.id2_EmptyNamespace = this.Reader.NameTable.Add("");
            this.id7_T = this.Reader.NameTable.Add("T");
            this.id6_K = this.Reader.NameTable.Add("K");
            this.id9_ArrayOfTextEntry = this.Reader.NameTable.Add("ArrayOfTextEntry");
            this.id5_TextEntry = this.Reader.NameTable.Add("TextEntry");
            this.id3_A = this.Reader.NameTable.Add("A");
            this.id8_D = this.Reader.NameTable.Add("D");
            this.id4_E = this.Reader.NameTable.Add("E");
            this.id1_MEMBERS = this.Reader.NameTable.Add("MEMBERS");
        }
    }
}
