/*
 * Builds and queries an in-memory tree of classes, each holding numbered instances that carry
 * attribute entries and service byte codes. The constructor either leaves the tree empty or fills
 * it with a fixed default set. To do that it reuses one scratch EIPinstance and one scratch
 * EIPclass, storing deep copies of them before clearing them for the next block. The Find methods
 * walk the tree linearly and return the stored objects themselves, so callers edit the map in
 * place. Sort orders classes, instances, attributes and service lists ascending by number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IoConfigurationUtil
{
    internal class EIPobjectMap
    {
        /// <summary>
        /// Service codes are plain bytes, so they go straight into the services lists of
        /// EIPinstance and EIPattrib.
        /// </summary>
        private class Services // object instance services
        {
            public const byte GAA = 0x01; // get all attributes
            public const byte SAA = 0x02; // set all attributes
            public const byte RESET = 0x05; // reset
            public const byte MULT_SERV_PACKET = 0x0A; // mult. serv. packet
            public const byte GAS = 0x0E; // get attributes single
            public const byte SAS = 0x10; // set attributes single
            public const byte INITIATE_UPLOAD = 0x4B; // initiate upload
            public const byte FORWARD_CLOSE = 0x4E; // forward close
            public const byte UPLOAD_TRANSFER = 0x4F; // upload transfer
            public const byte UNCONNECTED_SEND = 0x52; // unconnected send
            public const byte FORWARD_OPEN = 0x54; // forward open
            public const byte GET_CONNECTION_OWNER = 0x5A; // get connection owner
            public const byte LARGE_FORWARD_OPEN = 0x5B; // large forward open
        }
        // list of classes in the object model
        private List<EIPclass> objMap;
        /// <summary>
        /// Each block sets the scratch inst, copies it into cls.instances, sets cls.num and copies
        /// cls into objMap. Any nonzero DLRenabled adds class 0x47, giving nine classes instead of
        /// eight. Classes are appended in ascending class-number order, so objMap starts out
        /// sorted.
        /// </summary>
        public EIPobjectMap(bool loadWithExistingObjs, byte DLRenabled)
        {
            objMap = new List<EIPclass>();

            // Returning here leaves objMap an empty list rather than null, so the Find methods
            // return null and GetClassList returns an empty list.
            if (!loadWithExistingObjs)
                return;

            // These two scratch objects are reused for every block below; only copies of them ever
            // enter objMap.
            EIPinstance inst = new EIPinstance();
            EIPclass cls = new EIPclass();

            // Identity
            inst.num = 0;
            inst.services.Add(Services.GAA);
            // Each attribute gets a fresh list literal because this EIPattrib constructor keeps
            // the list it is given instead of copying it.
            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));

            // The copy is required: inst is cleared and refilled next, and adding inst itself
            // would leave every stored entry pointing at one object that ends up holding only the
            // last block's data.
            cls.instances.Add(new EIPinstance(inst));

            // Clearing here stops instance 0's attributes and services from carrying over into
            // instance 1.
            inst.attribs.Clear();
            inst.services.Clear();

            inst.num = 1;
            inst.services.Add(Services.GAA);
            inst.services.Add(Services.RESET);
            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x05, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));
            // cls.num can be set after the instances are added; only the copy made on the next
            // line needs the final value.
            cls.num = 0x01;

            // EIPclass's copy constructor deep-copies the instances, so clearing cls.instances
            // below leaves the stored class intact.
            objMap.Add(new EIPclass(cls));

            inst.attribs.Clear();
            inst.services.Clear();
            // Without this Clear the next class would also contain this class's instances.
            cls.instances.Clear();

            // Message Router
            inst.num = 0;
            // Same pattern as above: instance 0 first, then instance 1, then a copy of the class
            // with num 0x02.
            inst.services.Add(Services.GAA);
            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x05, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));

            inst.attribs.Clear();
            inst.services.Clear();

            inst.num = 1;
            inst.services.Add(Services.GAA);
            inst.services.Add(Services.MULT_SERV_PACKET);
            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));
            cls.num = 0x02;
            objMap.Add(new EIPclass(cls));

            inst.attribs.Clear();
            inst.services.Clear();
            cls.instances.Clear();

            // Connection Manager
            inst.num = 0;
            inst.services.Add(Services.GAA);

            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));

            inst.attribs.Clear();
            inst.services.Clear();

            inst.num = 1;
            inst.services.Add(Services.GAA);
            inst.services.Add(Services.SAA);

            inst.services.Add(Services.FORWARD_CLOSE);
            inst.services.Add(Services.UNCONNECTED_SEND);
            inst.services.Add(Services.FORWARD_OPEN);
            inst.services.Add(Services.GET_CONNECTION_OWNER);
            inst.services.Add(Services.LARGE_FORWARD_OPEN);

            // Every attribute of this instance 1 carries both GAS and SAS, as in the QoS block's
            // instance 1; the Identity, Message Router and File blocks give GAS alone.
            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x05, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x08, new List<byte> { Services.GAS, Services.SAS }));

            cls.instances.Add(new EIPinstance(inst));
            cls.num = 0x06;

            objMap.Add(new EIPclass(cls));

            inst.attribs.Clear();
            inst.services.Clear();
            cls.instances.Clear();

            // File Object
            inst.num = 0;
            inst.services.Add(Services.GAA);
            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));

            inst.attribs.Clear();
            inst.services.Clear();

            inst.num = 1;
            inst.services.Add(Services.GAA);

            inst.services.Add(Services.INITIATE_UPLOAD);
            inst.services.Add(Services.UPLOAD_TRANSFER);
            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x05, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x08, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x09, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x0A, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));
            cls.num = 0x37;

            objMap.Add(new EIPclass(cls));

            inst.attribs.Clear();
            inst.services.Clear();
            cls.instances.Clear();

            // DLR Object, optional
            if (DLRenabled != 0)
            {
                // Reached only for a nonzero DLRenabled. The block clears the scratch objects
                // itself, so the QoS block below starts from empty lists either way.
                inst.num = 0;
                inst.services.Add(Services.GAA);
                inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
                inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
                inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));

                cls.instances.Add(new EIPinstance(inst));

                inst.attribs.Clear();
                inst.services.Clear();

                inst.num = 0x01;
                inst.services.Add(Services.GAA);
                inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
                inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
                inst.attribs.Add(new EIPattrib(0x0A, new List<byte> { Services.GAS }));
                inst.attribs.Add(new EIPattrib(0x0C, new List<byte> { Services.GAS }));

                cls.instances.Add(new EIPinstance(inst));
                cls.num = 0x47;

                objMap.Add(new EIPclass(cls));

                inst.attribs.Clear();
                inst.services.Clear();
                cls.instances.Clear();
            }

            // QoS Object
            inst.num = 0;
            // No service codes are added to either QoS instance, so both keep the empty services
            // lists left by the earlier Clear calls.
            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));

            inst.attribs.Clear();
            inst.services.Clear();

            inst.num = 1;

            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x05, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x08, new List<byte> { Services.GAS, Services.SAS }));

            cls.instances.Add(new EIPinstance(inst));
            cls.num = 0x48;

            objMap.Add(new EIPclass(cls));

            inst.attribs.Clear();
            inst.services.Clear();
            cls.instances.Clear();

            // Port Object
            inst.num = 0;
            inst.services.Add(Services.GAA);

            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x08, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x09, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));

            inst.attribs.Clear();
            inst.services.Clear();

            inst.num = 1;
            inst.services.Add(Services.GAA);

            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));

            // inst is not cleared before this line, so instance 2 receives a copy of instance 1's
            // five attributes and its GAA service, differing only in num.
            inst.num = 2;

            cls.instances.Add(new EIPinstance(inst));

            cls.num = 0xF4;

            objMap.Add(new EIPclass(cls));

            inst.attribs.Clear();
            inst.services.Clear();
            cls.instances.Clear();

            // TCP/IP Interface Object
            inst.num = 0;
            inst.services.Add(Services.GAA);

            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));

            inst.attribs.Clear();
            inst.services.Clear();

            inst.num = 1;
            inst.services.Add(Services.GAA);

            inst.services.Add(Services.SAA);
            // Attributes 0x01, 0x02 and 0x04 carry GAS only, while the others here also take SAS.
            // Attribute 0x07 is not added to this instance.
            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x05, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x08, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x09, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x0A, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x0B, new List<byte> { Services.GAS, Services.SAS }));

            cls.instances.Add(new EIPinstance(inst));
            cls.num = 0xF5;

            objMap.Add(new EIPclass(cls));

            inst.attribs.Clear();
            inst.services.Clear();
            cls.instances.Clear();

            // Ethernet Link Object
            inst.num = 0;
            inst.services.Add(Services.GAA);

            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x04, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));

            inst.attribs.Clear();
            inst.services.Clear();

            inst.num = 1;
            inst.services.Add(Services.GAA);

            inst.attribs.Add(new EIPattrib(0x01, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x02, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x03, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x06, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x07, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x08, new List<byte> { Services.GAS }));
            inst.attribs.Add(new EIPattrib(0x09, new List<byte> { Services.GAS, Services.SAS }));
            inst.attribs.Add(new EIPattrib(0x0A, new List<byte> { Services.GAS }));

            cls.instances.Add(new EIPinstance(inst));

            // As in the Port block, instance 2 repeats instance 1's eight attributes and its GAA
            // service; only num changes.
            inst.num = 2;

            cls.instances.Add(new EIPinstance(inst));

            cls.num = 0xF6;

            // Unlike the earlier blocks, this last one does not clear the scratch objects, since
            // nothing reuses them after the constructor returns.
            objMap.Add(new EIPclass(cls));
        }

        /// <summary>
        /// Copies the list but not the classes: adding or removing entries in the result leaves the
        /// map unchanged, while edits to a returned EIPclass change the map.
        /// </summary>
        public List<EIPclass> GetClassList()
        {
            return new List<EIPclass>(objMap);
        }

        /// <summary>
        /// No bounds check here, so an index outside 0 to Count-1 makes the List indexer throw
        /// ArgumentOutOfRangeException. Index order is insertion order until Sort is called.
        /// </summary>
        public EIPclass GetClassAtIndex(int index)
        {
            return objMap[index];
        }

        /// <summary>
        /// A linear scan returns the first class whose num matches, or null if none does. With
        /// duplicate class numbers, the later classes are never returned.
        /// </summary>
        public EIPclass FindClass(uint targetClassID)
        {
            foreach (EIPclass cl in objMap)
            {
                if (cl.num == targetClassID)
                {
                    return cl;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the first class with targetClassID is searched; if it lacks targetInstID, the
        /// method returns null without trying later classes with the same number. Example: with the
        /// defaults loaded, (0xF4, 2) returns the stored instance 2, while (0xF4, 3) returns null.
        /// </summary>
        public EIPinstance FindInstance(uint targetClassID, uint targetInstID)
        {
            int classIndex = 0;

            for (; classIndex < objMap.Count; ++classIndex)
            {
                if (objMap[classIndex].num == targetClassID)
                {
                    int instIndex = 0;

                    for (; instIndex < objMap[classIndex].instances.Count; ++instIndex)
                    {
                        if (objMap[classIndex].instances[instIndex].num == targetInstID)
                        {
                            return objMap[classIndex].instances[instIndex];
                        }
                    }

                    // The inner loop ended without a match, so instIndex equals the instance count
                    // here and this branch returns null.
                    if (instIndex >= objMap[classIndex].instances.Count)
                    {
                        return null;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Stops at the first matching class and then at the first matching instance, returning
        /// null at whichever level lacks the number. Example: (0xF5, 1, 0x07) returns null because
        /// TCP/IP instance 1 has no attribute 0x07, whereas (0xF5, 0, 0x07) finds one.
        /// </summary>
        public EIPattrib FindAttrib(uint targetClassID, uint targetInstID, uint targetAttribID)
        {
            foreach (EIPclass cl in objMap)
            {
                if (cl.num == targetClassID)
                {
                    foreach (EIPinstance inst in cl.instances)
                    {
                        if (inst.num == targetInstID)
                        {
                            foreach (EIPattrib attr in inst.attribs)
                            {
                                if (attr.num == targetAttribID)
                                {
                                    return attr;
                                }
                            }

                            return null;
                        }
                    }

                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Orders classes by num, then lets each class sort its instances, attributes and services.
        /// The lambda is needed because EIPclass declares no IComparable, and because List.Sort is
        /// not stable, classes with equal numbers may swap places.
        /// </summary>
        public void Sort()
        {
            objMap.Sort((class1, class2) =>
            {
                return class1.CompareTo(class2);
            });

            foreach (EIPclass cl in objMap)
            {
                cl.SortContents();
            }
        }
    }
}
