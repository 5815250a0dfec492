/*
 * Represents a numbered instance holding attribute entries plus its own list of service byte
 * codes. The copy constructor duplicates both lists and clones each attribute, so a copy shares no
 * list with its source. SortContents orders attributes by num, sorts services ascending, and then
 * sorts each attribute's services.
 */
using System;
using System.Collections.Generic;

namespace IoConfigurationUtil
{
    public class EIPinstance
    {
        public uint num;
        public List<EIPattrib> attribs;
        public List<byte> services;

        public EIPinstance()
        {
            num = 0x00;
            attribs = new List<EIPattrib>();
            services = new List<byte>();
        }

        public EIPinstance(EIPinstance inst)
        {
            num = inst.num;

            attribs = new List<EIPattrib>();
            for (int i = 0; i < inst.attribs.Count; ++i)
            {
                attribs.Add(new EIPattrib(inst.attribs[i]));
            }

            services = new List<byte>();
            for (int i = 0; i < inst.services.Count; ++i)
            {
                services.Add(inst.services[i]);
            }
        }

        /// <summary>
        /// Compares num only, so attributes and services never affect the order; for example, this
        /// instance with num 2 against one with num 1 returns 1.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            EIPinstance temp = obj as EIPinstance;

            if (temp == null)
            {
                return 1;
            }
            else if (temp.GetType() != typeof(EIPinstance))
            {
                throw new ArgumentException("Supplied object is not of type EIPinstance.", "obj");
            }

            if (this.num < temp.num)
            {
                return -1;
            }
            else if (this.num == temp.num)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Attributes are reordered first and then each attribute sorts its own services. The two
        /// steps touch separate lists, so swapping them would give the same result.
        /// </summary>
        public void SortContents()
        {
            attribs.Sort((attrib1, attrib2) =>
            {
                return attrib1.CompareTo(attrib2);
            });

            services.Sort();

            foreach (EIPattrib attr in attribs)
            {
                attr.Sort();
            }
        }
    }
}
