/*
 * Models one EtherNet/IP object extension record, which lists vendor-specific objects and the
 * extra services added to instances, existing attributes and new attributes, each identified by
 * class, instance and optionally attribute ID. Callers build it through the public lists or the
 * find helpers, then use SortContents, Equals, IsEmpty and getStructCount to put it in canonical
 * order, compare it and size it. The two nested descriptor types hold the IDs plus a byte list of
 * service codes and supply the ordering and equality the outer class relies on. The copy
 * constructor makes an independent deep copy, while LoadWith shares descriptor objects with its
 * source.
 */
using System;
using System.Collections.Generic;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Stores information for an EIP extension parameter data structure (EXTn).
    /// </summary>
    public class EipObjectExtension : EIPextensionData
    {
        /// <summary>
        /// Starts at 65535 (UInt16.MaxValue) in the default constructor; Equals compares it, but
        /// LoadWith, Clear and IsEmpty ignore it.
        /// </summary>
        public UInt16 extID;            /// the EtherNet/IP extension ID

        /// <summary>
        /// Copied by the copy constructor, but it takes no part in Equals or IsEmpty, and LoadWith
        /// and Clear leave it unchanged.
        /// </summary>
        public Byte type;               /// Type 0 or 1 are supported, this is the object extensions version

        /// <summary>
        /// Counts as one structure in getStructCount when true, and by itself keeps IsEmpty false.
        /// </summary>
        public bool paramObjEnabled;    /// indicates whether the parameter object & class have been extended

        public List<UInt32> VSobjs;     /// list of vendor specific objects being defined by the element's product

        public List<EipInstExtDesc> instExts;       /// list of instances having extended services

        public List<EipAttribExtDesc> attribExts;   /// list of attributes having extended services

        public List<EipAttribExtDesc> newAttribs;   /// list of new attributes being defined in an extended instance

        /// <summary>
        /// Every list starts empty and non-null, so the other methods can read the Count of any
        /// list without a null check.
        /// </summary>
        public EipObjectExtension()
        {
            this.extID = 65535;
            this.type = 0;
            this.paramObjEnabled = false;
            this.VSobjs = new List<UInt32>();
            this.instExts = new List<EipInstExtDesc>();
            this.attribExts = new List<EipAttribExtDesc>();
            this.newAttribs = new List<EipAttribExtDesc>();
        }

        /// <summary>
        /// Deep copy: the ID list gets new elements, and each descriptor is rebuilt through its own
        /// copy constructor, so the new extension shares no list or descriptor with ext.
        /// </summary>
        public EipObjectExtension(EipObjectExtension ext)
        {
            this.extID = ext.extID;
            this.type = ext.type;
            this.paramObjEnabled = ext.paramObjEnabled;

            this.VSobjs = new List<UInt32>();
            for (int i = 0; i < ext.VSobjs.Count; ++i)
            {
                this.VSobjs.Add(ext.VSobjs[i]);
            }

            // The descriptors are copied too, so changing a descriptor's services through one
            // extension leaves the other as it was.
            this.instExts = new List<EipInstExtDesc>();
            for (int i = 0; i < ext.instExts.Count; ++i)
            {
                this.instExts.Add(new EipInstExtDesc(ext.instExts[i]));
            }

            this.attribExts = new List<EipAttribExtDesc>();
            for (int i = 0; i < ext.attribExts.Count; ++i)
            {
                this.attribExts.Add(new EipAttribExtDesc(ext.attribExts[i]));
            }

            this.newAttribs = new List<EipAttribExtDesc>();
            for (int i = 0; i < ext.newAttribs.Count; ++i)
            {
                this.newAttribs.Add(new EipAttribExtDesc(ext.newAttribs[i]));
            }
        }

        /// <summary>
        /// Order-sensitive comparison: the lists must match element by element at the same index,
        /// so the same entries in a different order compare unequal unless both sides have gone
        /// through SortContents first.
        /// </summary>
        public bool Equals(EipObjectExtension ext)
        {
            if (null == ext)
            {
                return false;
            }

            if (this.extID != ext.extID)
            {
                return false;
            }

            if (this.paramObjEnabled != ext.paramObjEnabled)
            {
                return false;
            }

            // Checking all four counts before any loop means the index-based loops below can never
            // run past the end of ext's lists.
            if (this.VSobjs.Count != ext.VSobjs.Count
                || this.instExts.Count != ext.instExts.Count
                || this.attribExts.Count != ext.attribExts.Count
                || this.newAttribs.Count != ext.newAttribs.Count)
            {
                return false;
            }

            for (int i = 0; i < this.VSobjs.Count; ++i)
            {
                if (this.VSobjs[i] != ext.VSobjs[i])
                {
                    return false;
                }
            }

            for (int i = 0; i < this.instExts.Count; ++i)
            {
                // Descriptor Equals also compares the service bytes by position, so two
                // descriptors with the same services in a different order differ.
                if (!this.instExts[i].Equals(ext.instExts[i]))
                {
                    return false;
                }
            }

            for (int i = 0; i < this.attribExts.Count; ++i)
            {
                if (!this.attribExts[i].Equals(ext.attribExts[i]))
                {
                    return false;
                }
            }

            for (int i = 0; i < this.newAttribs.Count; ++i)
            {
                if (!this.newAttribs[i].Equals(ext.newAttribs[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only the enable flag and the four lists decide emptiness; an extension with a
        /// non-default extID or type can still report empty.
        /// </summary>
        public bool IsEmpty()
        {
            if (!this.paramObjEnabled
            && this.VSobjs.Count == 0
            && this.instExts.Count == 0
            && this.attribExts.Count == 0
            && this.newAttribs.Count == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies paramObjEnabled and the list contents from ext into this object, leaving extID
        /// and type as they are. The descriptor objects are added by reference, so after the call
        /// both extensions hold the same descriptors, and a service added through one shows up in
        /// the other.
        /// </summary>
        public void LoadWith(EipObjectExtension ext)
        {
            this.paramObjEnabled = ext.paramObjEnabled;

            this.VSobjs.Clear();
            // The old list is emptied before it is replaced, so any other code still holding that
            // list object sees it become empty.
            this.VSobjs = new List<UInt32>();
            for (int i = 0; i < ext.VSobjs.Count; ++i)
            {
                this.VSobjs.Add(ext.VSobjs[i]);
            }

            this.instExts.Clear();
            for (int i = 0; i < ext.instExts.Count; ++i)
            {
                this.instExts.Add(ext.instExts[i]);
            }

            this.attribExts.Clear();
            for (int i = 0; i < ext.attribExts.Count; ++i)
            {
                this.attribExts.Add(ext.attribExts[i]);
            }

            this.newAttribs.Clear();
            for (int i = 0; i < ext.newAttribs.Count; ++i)
            {
                this.newAttribs.Add(ext.newAttribs[i]);
            }
        }

        /// <summary>
        /// Resets to the IsEmpty state but keeps the current extID and type and the existing list
        /// objects.
        /// </summary>
        public void Clear()
        {
            this.paramObjEnabled = false;
            this.VSobjs.Clear();
            this.instExts.Clear();
            this.attribExts.Clear();
            this.newAttribs.Clear();
        }

        /// <summary>
        /// Puts every list into ascending order in place, including each descriptor's own service
        /// bytes, so two extensions with the same content but built in a different order then pass
        /// Equals.
        /// </summary>
        public void SortContents()
        {
            this.VSobjs.Sort();

            // The delegate hands sorting to the descriptor's CompareTo, which orders first by
            // class ID and then by instance ID.
            this.instExts.Sort(delegate (EipInstExtDesc instExtDesc1, EipInstExtDesc instExtDesc2)
            {
                return instExtDesc1.CompareTo(instExtDesc2);
            }
            );

            foreach (EipInstExtDesc desc in this.instExts)
            {
                desc.services.Sort();
            }

            this.attribExts.Sort(delegate (EipAttribExtDesc attribExtDesc1, EipAttribExtDesc attribExtDesc2)
            {
                return attribExtDesc1.CompareTo(attribExtDesc2);
            }
            );

            foreach (EipAttribExtDesc desc in this.attribExts)
            {
                desc.services.Sort();
            }

            this.newAttribs.Sort(delegate (EipAttribExtDesc attribExtDesc1, EipAttribExtDesc attribExtDesc2)
            {
                return attribExtDesc1.CompareTo(attribExtDesc2);
            }
            );

            foreach (EipAttribExtDesc desc in this.newAttribs)
            {
                desc.services.Sort();
            }
        }

        /// <summary>
        /// Counts one structure for the enabled parameter object, one for each vendor-specific
        /// object, and one for each service byte in every descriptor. For example, paramObjEnabled
        /// true, two VSobjs, and one instance descriptor with three services gives 1 + 2 + 3 = 6. A
        /// descriptor with no services adds nothing.
        /// </summary>
        public int getStructCount()
        {
            int count = 0;

            if (this.paramObjEnabled)
            {
                ++count;
            }

            count += this.VSobjs.Count;

            foreach (EipInstExtDesc extDesc in this.instExts)
            {
                count += extDesc.services.Count;
            }

            foreach (EipAttribExtDesc attribDesc in this.attribExts)
            {
                count += attribDesc.services.Count;
            }

            foreach (EipAttribExtDesc newAttribDesc in this.newAttribs)
            {
                count += newAttribDesc.services.Count;
            }

            return count;
        }

        /// <summary>
        /// Linear search of newAttribs that returns the first descriptor matching all three IDs, or
        /// null if none does. The returned object is the stored one, so adding services to it
        /// changes this extension directly.
        /// </summary>
        public EipObjectExtension.EipAttribExtDesc findNewAttribExt(UInt32 classID, UInt32 instanceID, UInt32 attributeID)
        {
            foreach (EipAttribExtDesc extDesc in this.newAttribs)
            {
                if ((extDesc.classID == classID) && (extDesc.instID == instanceID) && (extDesc.attribID == attributeID))
                {
                    return extDesc;
                }
            }

            return null;
        }

        /// <summary>
        /// Same lookup as findNewAttribExt, but over attribExts; a new attribute with matching IDs
        /// in newAttribs is not found here.
        /// </summary>
        public EipObjectExtension.EipAttribExtDesc findExistingAttribExt(UInt32 classID, UInt32 instanceID, UInt32 attributeID)
        {
            foreach (EipAttribExtDesc attribDesc in this.attribExts)
            {
                if ((attribDesc.classID == classID) && (attribDesc.instID == instanceID) && (attribDesc.attribID == attributeID))
                {
                    return attribDesc;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on class and instance ID only and returns the first hit in instExts, or null if
        /// there is none.
        /// </summary>
        public EipObjectExtension.EipInstExtDesc findInstanceExt(UInt32 classID, UInt32 instanceID)
        {
            foreach (EipInstExtDesc extDesc in this.instExts)
            {
                if ((extDesc.classID == classID) && (extDesc.instID == instanceID))
                {
                    return extDesc;
                }
            }

            return null;
        }

        /// <summary>
        /// True if any descriptor in the three lists has class ID 0x47; the vendor-specific object
        /// list is not searched.
        /// </summary>
        public bool DlrObjectExtended()
        {
            foreach (EipInstExtDesc instDesc in this.instExts)
            {
                if (instDesc.classID == 0x47)
                {
                    return true;
                }
            }

            foreach (EipAttribExtDesc attribDesc in this.attribExts)
            {
                if (attribDesc.classID == 0x47)
                {
                    return true;
                }
            }

            foreach (EipAttribExtDesc attribDesc in this.newAttribs)
            {
                if (attribDesc.classID == 0x47)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes every descriptor with class ID 0x47 from all three descriptor lists, so
        /// DlrObjectExtended returns false afterwards; VSobjs is left unchanged.
        /// </summary>
        public void RemoveDlrObjectExtensions()
        {
            this.instExts.RemoveAll(delegate (EipInstExtDesc instExt)
            {
                return (instExt.classID == 0x47);
            }
            );

            this.attribExts.RemoveAll(delegate (EipAttribExtDesc attribExt)
        {
            return (attribExt.classID == 0x47);
        }
            );

            this.newAttribs.RemoveAll(delegate (EipAttribExtDesc attribExt)
        {
            return (attribExt.classID == 0x47);
        }
            );
        }

        /// <summary>
        /// Names one class instance, by class and instance ID, together with the service codes
        /// added to it; the services list is never null after construction.
        /// </summary>
        public class EipInstExtDesc
        {
            public UInt32 classID;
            public UInt32 instID;
            public List<Byte> services;

            public EipInstExtDesc()
            {
                this.classID = 0;
                this.instID = 0;
                this.services = new List<Byte>();
            }

            /// <summary>
            /// Copies the service bytes into a new list, so editing the copy's services leaves the
            /// source unchanged.
            /// </summary>
            public EipInstExtDesc(EipInstExtDesc desc)
            {
                this.classID = desc.classID;
                this.instID = desc.instID;

                this.services = new List<Byte>();
                foreach (Byte serv in desc.services)
                {
                    this.services.Add(serv);
                }
            }

            public EipInstExtDesc(UInt32 classID, UInt32 instanceID)
            {
                this.classID = classID;
                this.instID = instanceID;
                this.services = new List<Byte>();
            }

            /// <summary>
            /// Convenience constructor for the first service when a new instance entry is created;
            /// more services are appended to the list afterwards.
            /// </summary>
            public EipInstExtDesc(UInt32 classID, UInt32 instanceID, Byte startingService)
            {
                this.classID = classID;
                this.instID = instanceID;
                this.services = new List<Byte>();
                this.services.Add(startingService);
            }

            /// <summary>
            /// CompareTo method for sorting class extension descriptors in a list. Ascending order based on class ID, then instance ID.
            /// </summary>
            /// <param name="obj">object of the same type</param>
            /// <returns>-1 if this descriptor has a lower classID, 0 if they are equal, +1 otherwise.</returns>
            public int CompareTo(Object obj)
            {
                // A null argument or one that is not an EipInstExtDesc returns 1, ranking this
                // descriptor after it instead of throwing.
                if (null == (obj as EipInstExtDesc))
                {
                    return 1;
                }

                EipInstExtDesc otherDesc = (EipInstExtDesc)obj;
                // The as-cast above already let this object through, so this throws only for an
                // object of a class derived from EipInstExtDesc.
                if (otherDesc.GetType() != typeof(EipInstExtDesc))
                {
                    throw new ArgumentException("Supplied object is not of type EipInstExtDesc.", "obj");
                }

                // Example: (class 2, instance 5) against (class 2, instance 7) returns -1, and (3,
                // 0) against (2, 9) returns 1, because class ID is compared first.
                if (this.classID < otherDesc.classID)
                {
                    return -1;
                }
                else if (this.classID == otherDesc.classID)
                {
                    if (this.instID < otherDesc.instID)
                    {
                        return -1;
                    }
                    else if (this.instID == otherDesc.instID)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// Equality needs the same IDs and the same service bytes in the same order; compared
            /// with CompareTo, which ignores services, two descriptors can compare 0 and still be
            /// unequal here.
            /// </summary>
            public bool Equals(EipInstExtDesc instExtDesc)
            {
                if (null == instExtDesc)
                {
                    return false;
                }

                if (this.classID != instExtDesc.classID
                || this.instID != instExtDesc.instID
                || this.services.Count != instExtDesc.services.Count)
                {
                    return false;
                }

                for (int i = 0; i < this.services.Count; ++i)
                {
                    if (this.services[i] != instExtDesc.services[i])
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Names one attribute, by class, instance and attribute ID, with the service codes added
        /// to it. The outer class uses this type for both existing and new attributes.
        /// </summary>
        public class EipAttribExtDesc
        {
            public UInt32 classID;
            public UInt32 instID;
            public UInt32 attribID;
            public List<Byte> services;

            public EipAttribExtDesc()
            {
                this.classID = 0;
                this.instID = 0;
                this.attribID = 0;
                this.services = new List<Byte>();
            }

            /// <summary>
            /// Copies the service list element by element so that the copy and the source can
            /// change their services independently.
            /// </summary>
            public EipAttribExtDesc(EipAttribExtDesc desc)
            {
                this.classID = desc.classID;
                this.instID = desc.instID;
                this.attribID = desc.attribID;

                this.services = new List<Byte>();
                foreach (Byte serv in desc.services)
                {
                    this.services.Add(serv);
                }
            }

            public EipAttribExtDesc(UInt32 classID, UInt32 instID, UInt32 attribID)
            {
                this.classID = classID;
                this.instID = instID;
                this.attribID = attribID;
                this.services = new List<Byte>();
            }

            /// <summary>
            /// Creates the descriptor with a single first service already in the list.
            /// </summary>
            public EipAttribExtDesc(UInt32 classID, UInt32 instID, UInt32 attribID, Byte startingService)
            {
                this.classID = classID;
                this.instID = instID;
                this.attribID = attribID;
                this.services = new List<Byte>();
                this.services.Add(startingService);
            }

            /// <summary>
            /// CompareTo method for sorting attribute extension descriptors in a list. Ascending order based on class ID, then instance ID, then attribute ID.
            /// </summary>
            /// <param name="obj">object of the same type</param>
            /// <returns>-1 if this descriptor has a lower classID, 0 if they are equal, +1 otherwise.</returns>
            public int CompareTo(Object obj)
            {
                // A null argument or one of another type returns 1 instead of throwing.
                if (null == (obj as EipAttribExtDesc))
                {
                    return 1;
                }

                EipAttribExtDesc otherDesc = (EipAttribExtDesc)obj;
                // Reached only when obj is a subclass of EipAttribExtDesc, because the as-cast
                // already filtered out unrelated types.
                if (otherDesc.GetType() != typeof(EipAttribExtDesc))
                {
                    throw new ArgumentException("Supplied object is not of type EipAttribExtDesc.", "obj");
                }

                // Lexicographic order on (class, instance, attribute): (1, 2, 3) against (1, 2, 5)
                // returns -1, and (1, 3, 0) against (1, 2, 9) returns 1 because the instance
                // decides before the attribute is checked.
                if (this.classID < otherDesc.classID)
                {
                    return -1;
                }
                else if (this.classID == otherDesc.classID)
                {
                    if (this.instID < otherDesc.instID)
                    {
                        return -1;
                    }
                    else if (this.instID == otherDesc.instID)
                    {
                        if (this.attribID < otherDesc.attribID)
                        {
                            return -1;
                        }
                        else if (this.attribID == otherDesc.attribID)
                        {
                            return 0;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// Matches only when all three IDs agree and the service bytes are equal position by
            /// position; services in a different order make descriptors unequal.
            /// </summary>
            public bool Equals(EipAttribExtDesc attribExt)
            {
                if (null == attribExt)
                {
                    return false;
                }

                if (this.classID != attribExt.classID
                || this.instID != attribExt.instID
                || this.attribID != attribExt.attribID
                || this.services.Count != attribExt.services.Count)
                {
                    return false;
                }

                for (int i = 0; i < this.services.Count; ++i)
                {
                    if (this.services[i] != attribExt.services[i])
                    {
                        return false;
                    }
                }

                return true;
            }
        }
    }
}
