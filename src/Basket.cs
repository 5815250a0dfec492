//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Basket ties an ordered list of BasketCase entries to one device through deviceID. Equals
    /// compares the entries by position, so two baskets holding the same entries in a different
    /// order are not equal.
    /// </summary>
    public class Basket
    {
        public const byte BASKET_VERSION = 1;

        public UInt32 basketID;
        public UInt32 deviceID;
        public List<BasketCase> items;

        #region Public methods

        public Basket()
        {
            // A new basket gets basketID set to BASKET_VERSION (1) and deviceID left at 0. Callers
            // must set their own ids after construction.
            this.basketID = BASKET_VERSION;
            this.items = new List<BasketCase>();
        }

        /// <summary>
        /// The copy constructor builds a fresh list and copies each entry through the BasketCase
        /// copy constructor. Later edits to the copy's items leave the source basket unchanged.
        /// Passing null throws a NullReferenceException.
        /// </summary>
        public Basket(Basket basket)
        {
            this.basketID = basket.basketID;
            this.deviceID = basket.deviceID;
            this.items = new List<BasketCase>();

            foreach (BasketCase item in basket.items)
            {
                this.items.Add(new BasketCase(item));
            }
        }

        public bool Equals(Basket basket)
        {
            if (basket == null) return false;

            if (this.basketID != basket.basketID || this.deviceID != basket.deviceID)
                return false;

            // The count check comes before the loop, so indexing basket.items[i] stays in range.
            // Two empty baskets with matching ids are equal.
            if (this.items.Count != basket.items.Count) return false;
            for (int i = 0; i < this.items.Count; i++)
            {
                if (this.items[i].itemID != basket.items[i].itemID || this.items[i].itemLocation != basket.items[i].itemLocation ||
                    this.items[i].infoA != basket.items[i].infoA || this.items[i].infoB != basket.items[i].infoB)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The size is a 4-byte header plus the item count times one item's size. The first item's
        /// size stands for all of them, because BasketCase.getConfigSize depends only on field
        /// types. For example, 3 items of 12 bytes give 4 + 36 = 40.
        /// </summary>
        public uint getConfigSize()
        {
            // An empty list returns the 4-byte header before items[0] is read, which would
            // otherwise throw.
            if (this.items.Count == 0) return 4;
            // The multiplication is done in long and then narrowed to uint.
            return (uint)(4 + (this.items.Count * (long)this.items[0].getConfigSize()));
        }
        #endregion

        #region BasketCase class
        public class BasketCase
        {
            public UInt32 itemID;
            public UInt16 itemLocation;
            public UInt32 infoA;
            public UInt32 infoB;

            #region Public methods

            public BasketCase()
            {
                this.itemID = 0;
                // Both the default and the itemID constructors start itemLocation at 1, while the
                // other fields start at 0.
                this.itemLocation = 1;
                this.infoA = 0;
                this.infoB = 0;
            }

            public BasketCase(UInt32 itemID)
            {
                this.itemID = itemID;
                this.itemLocation = 1;
                this.infoA = 0;
                this.infoB = 0;
            }

            public BasketCase(BasketCase item)
            {
                this.itemID = item.itemID;
                this.itemLocation = item.itemLocation;
                this.infoA = item.infoA;
                this.infoB = item.infoB;
            }

            public UInt32 getConfigSize()
            {
                // Marshal.SizeOf measures each field's type, not its value, so the sum is always 2
                // + 2 + 4 + 4 = 12 bytes. itemID is not among the summed fields.
                return (UInt32)(2 + Marshal.SizeOf(this.itemLocation)
                + Marshal.SizeOf(this.infoA) + Marshal.SizeOf(this.infoB));
            }
            #endregion
        }
        #endregion
    }
} //namespace
//  CLASSIFICATION: UNCLASSIFIED
