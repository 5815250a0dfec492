using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
	public partial class MainForm : Form
	{
		//Handles PB, PN, EIP, ECAT, POWERLINK, and MBTCP item editing
		private void editItem(ProtocolType type, uint id)
		{
			// itemIndex is a position in the protocol's item list, not the item ID, and it is
			// looked up fresh for each call.
			int itemIndex;
			switch (type)
			{
				#region Profibus
				case ProtocolType.Profibus:
					//Find what type of item it is and how to open the form and edit it
					itemIndex = findPBitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database error" );
						break; //Should never get here
					}

					PBitemForm pbItemForm; //This is the object created for the popup form
					// The exact runtime type picks the form mode. A subclass of one of these types
					// would not match and would fall through to the error branch. The three slots
					// not being edited get new empty items so the form can switch type.
					if( db.PBitems[itemIndex].GetType() == typeof( PBitemCyclic ) )
					{
                        pbItemForm = new PBitemForm(DialogMode.Edit, PBitem.ItemType.Cyclic, (PBitemCyclic)db.PBitems[itemIndex], new PBitemAcyclic(), new PBitemSerial(), new PBitemAlarm(), this);
					}
					else if( db.PBitems[itemIndex].GetType() == typeof( PBitemAcyclic ) )
					{
                        pbItemForm = new PBitemForm(DialogMode.Edit, PBitem.ItemType.Acyclic, new PBitemCyclic(), (PBitemAcyclic)db.PBitems[itemIndex], new PBitemSerial(), new PBitemAlarm(), this);
					}
                    else if( db.PBitems[itemIndex].GetType() == typeof( PBitemSerial ) )
                    {
                        pbItemForm = new PBitemForm(DialogMode.Edit, PBitem.ItemType.Serial, new PBitemCyclic(), new PBitemAcyclic(), (PBitemSerial)db.PBitems[itemIndex], new PBitemAlarm(), this);
                    }
                    else if(db.PBitems[itemIndex].GetType() == typeof( PBitemAlarm ) )
                    {
                        pbItemForm = new PBitemForm(DialogMode.Edit, PBitem.ItemType.Alarm, new PBitemCyclic(), new PBitemAcyclic(), new PBitemSerial(), (PBitemAlarm)db.PBitems[itemIndex], this);
                    }
					else
					{
                        // Setting the form to null only satisfies definite assignment. The break
                        // that follows leaves the case before the form is used.
                        pbItemForm = null;
						MessageBox.Show( "Unrecognized Profibus item type. Cannot edit.", "Database Error" );
						break; //Should never get here
					}

					//picks up item when OK is pressed, but if you hit SAVE, it's already done at that point so stuff doesn't change later
					if( pbItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
					{
						//Update any Baskets that contain the item
						for( int x = 0; x < db.PBbaskets.Count; x++ )
						{
							for( int y = 0; y < db.PBbaskets[x].items.Count; y++ )
							{
								// Matching is done against the id passed in, before the edit,
								// because the item list still holds the old entry at this point. A
								// basket entry whose id has already been rewritten is not visited
								// again.
								if( db.PBbaskets[x].items[y].itemID == id )
								{
									//Item in basket is out of date, update
									switch( (PBitem.ItemType)pbItemForm.ItemTypeCB.SelectedIndex )
									{
										case PBitem.ItemType.Cyclic:
											db.PBbaskets[x].items[y].itemID = pbItemForm.CyclicItem.itemID;
											break;
										case PBitem.ItemType.Acyclic:
											db.PBbaskets[x].items[y].itemID = pbItemForm.AcyclicItem.itemID;
											break;
										case PBitem.ItemType.Serial:
											db.PBbaskets[x].items[y].itemID = pbItemForm.SerialItem.itemID;
											break;
                                        case PBitem.ItemType.Alarm:
                                            db.PBbaskets[x].items[y].itemID = pbItemForm.AlarmItem.itemID;
                                            break;
										default:
											//Error
											break;
									}
								}
							}
						}
						// Baskets are updated before the item is replaced. Both steps key only on
						// the old id and itemIndex, so the order between them is safe either way.
						updatePBbasketTreeView();

						//Replace item in MainForm database with current item
						switch( (PBitem.ItemType)pbItemForm.ItemTypeCB.SelectedIndex )
						{
							case PBitem.ItemType.Cyclic:
								// The item is replaced at the same index, so the list order and
								// the tree view positions stay the same.
								db.PBitems[itemIndex] = pbItemForm.CyclicItem;
								break;
							case PBitem.ItemType.Acyclic:
								db.PBitems[itemIndex] = pbItemForm.AcyclicItem;
								break;
							case PBitem.ItemType.Serial:
								db.PBitems[itemIndex] = pbItemForm.SerialItem;
								break;
                            case PBitem.ItemType.Alarm:
                                db.PBitems[itemIndex] = pbItemForm.AlarmItem;
                                break;
							default:
								//Error
								break;
						}
						//Update items list
						updatePBitemTreeView();
					}

					// The form is disposed on both the accept and cancel paths. The not-found and
					// unknown-type paths break out earlier and never create or dispose a form.
					pbItemForm.Dispose();

					break;
				#endregion

				#region Profinet
				case ProtocolType.Profinet:
					//Find what type of item it is and how to open the form and edit it
					itemIndex = findPNitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database error" );
						break; //Should never get here
					}

					PNitemForm pnItemForm; //This is the object created for the popup form
					if( db.PNitems[itemIndex].GetType() == typeof( PNitemCyclic ) )
					{
						// Profinet has only cyclic and acyclic items. The slot not being edited
						// gets a new empty item.
						pnItemForm = new PNitemForm( DialogMode.Edit, PNitem.ItemType.Cyclic, (PNitemCyclic)db.PNitems[itemIndex], new PNitemAcyclic(), this );
					}
					else if( db.PNitems[itemIndex].GetType() == typeof( PNitemAcyclic ) )
					{
						pnItemForm = new PNitemForm( DialogMode.Edit, PNitem.ItemType.Acyclic, new PNitemCyclic(), (PNitemAcyclic)db.PNitems[itemIndex], this );
					}
					else
					{
						pnItemForm = null;
						MessageBox.Show( "Unrecognized Profinet item type. Cannot edit.", "Database Error" );
						break; //Should never get here
					}

					//picks up item when OK is pressed, but if you hit SAVE, it's already done at that point so stuff doesn't change later
					if( pnItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
					{
						//Update any Baskets that contain the item
						for( int x = 0; x < db.PNbaskets.Count; x++ )
						{
							for( int y = 0; y < db.PNbaskets[x].items.Count; y++ )
							{
								if( db.PNbaskets[x].items[y].itemID == id )
								{
									//Item in basket is out of date, update
									switch( (PNitem.ItemType)pnItemForm.ItemTypeCB.SelectedIndex )
									{
										case PNitem.ItemType.Cyclic:
											db.PNbaskets[x].items[y].itemID = pnItemForm.CyclicItem.itemID;
											break;
										case PNitem.ItemType.Acyclic:
											db.PNbaskets[x].items[y].itemID = pnItemForm.AcyclicItem.itemID;
											break;
										default:
											//Error
											break;
									}
								}
							}
						}
						updatePNbasketTreeView();

						//Replace item in MainForm database with current item
						switch( (PNitem.ItemType)pnItemForm.ItemTypeCB.SelectedIndex )
						{
							case PNitem.ItemType.Cyclic:
								db.PNitems[itemIndex] = pnItemForm.CyclicItem;
								break;
							case PNitem.ItemType.Acyclic:
								db.PNitems[itemIndex] = pnItemForm.AcyclicItem;
								break;
							default:
								//Error
								break;
						}
						//Update items list
						updatePNitemTreeView();
					}

					pnItemForm.Dispose();
					break;
				#endregion

				#region EtherNetIP
				case ProtocolType.EtherNetIP:
					//Find what type of item it is and how to open the form and edit it
					itemIndex = findEIPitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database error" );
						break; //Should never get here
					}


					// EtherNet/IP, Modbus/TCP and POWERLINK have a single item type, so the form
					// edits the stored item directly with no type switch.
					EIPitemForm eipItemForm = new EIPitemForm( DialogMode.Edit, db.EIPitems[itemIndex], this ); //This is the object created for the popup form

					//picks up item when OK is pressed, but if you hit SAVE, it's already done at that point so stuff doesn't change later
					if( eipItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
					{
						//Update any Baskets that contain the item
						for( int x = 0; x < db.EIPbaskets.Count; x++ )
						{
							for( int y = 0; y < db.EIPbaskets[x].items.Count; y++ )
							{
								if( db.EIPbaskets[x].items[y].itemID == id )
								{
									//Item in basket is out of date, update
									db.EIPbaskets[x].items[y].itemID = eipItemForm.item.itemID;
								}
							}
						}
						updateEIPbasketTreeView();

						//Replace item in MainForm database with current item
						db.EIPitems[itemIndex] = eipItemForm.item;
						//Update items list
						updateEIPitemTreeView();
					}

					eipItemForm.Dispose();
					break;
				#endregion

				#region ModbusTCP
				case ProtocolType.ModbusTCP:
					//Find what type of item it is and how to open the form and edit it
					itemIndex = findMBitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database error" );
						break; //Should never get here
					}


					MBitemForm mbItemForm = new MBitemForm( DialogMode.Edit, db.MBitems[itemIndex], this ); //This is the object created for the popup form

					//picks up item when OK is pressed, but if you hit SAVE, it's already done at that point so stuff doesn't change later
					if( mbItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
					{
						//Update any Baskets that contain the item
						for( int x = 0; x < db.MBbaskets.Count; x++ )
						{
							for( int y = 0; y < db.MBbaskets[x].items.Count; y++ )
							{
								if( db.MBbaskets[x].items[y].itemID == id )
								{
									//Item in basket is out of date, update
									db.MBbaskets[x].items[y].itemID = mbItemForm.item.itemID;
								}
							}
						}
						updateMBbasketTreeView();

						//Replace item in MainForm database with current item
						db.MBitems[itemIndex] = mbItemForm.item;
						//Update items list
						updateMBitemTreeView();
					}

					mbItemForm.Dispose();
					break;
				#endregion

				#region EtherCAT
				case ProtocolType.EtherCAT:
					//Find what type of item it is and how to open the form and edit it
					itemIndex = findECATitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database error" );
						break; //Should never get here
					}

					ECATitemForm ecatItemForm; //This is the object created for the popup form
                    // Types 0 to 2 open as a modular profile item and anything higher opens as a
                    // semi profile item. The unused slot gets a fresh empty item of the other
                    // profile so the form can switch between them.
                    if (db.ECATitems[itemIndex].type <= 2)
					{
                        ecatItemForm = new ECATitemForm(DialogMode.Edit, ECATitem.ProfileType.ModularProfile, db.ECATitems[itemIndex], new ECATitem(ECATitem.ProfileType.SemiProfile), this);
					}
					else
					{
                        ecatItemForm = new ECATitemForm(DialogMode.Edit, ECATitem.ProfileType.SemiProfile, new ECATitem(ECATitem.ProfileType.ModularProfile), db.ECATitems[itemIndex], this);
					}

					//picks up item when OK is pressed, but if you hit SAVE, it's already done at that point so stuff doesn't change later
					if( ecatItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
					{

                        // Only when both the old and the edited item are enums are subindex data
                        // types moved to the new index. If either side is not an enum, the
                        // references are left unchanged.
                        if (db.ECATitems[itemIndex].index.isEnum() && ecatItemForm.sdpItem.index.isEnum())
                        {
                            foreach (var ecatItem in db.ECATitems)
                            {
                                // Every subindex entry with the old data type is retargeted.
                                for (int foundIndex = 0; foundIndex < ecatItem.subindex.Length; foundIndex++)
                                    if (ecatItem.subindex[foundIndex].dataType == db.ECATitems[itemIndex].index)
                                        ecatItem.subindex[foundIndex].dataType = ecatItemForm.sdpItem.index;
                            }

                        }

						//Update any Baskets that contain the item
						for( int x = 0; x < db.ECATbaskets.Count; x++ )
						{
							for( int y = 0; y < db.ECATbaskets[x].items.Count; y++ )
							{
								// Baskets refer to items by itemID, and the dialog may have
								// changed the ID. Each basket entry that used the old id is
								// rewritten to the new item's ID so the basket keeps pointing at
								// the edited item.
								if( db.ECATbaskets[x].items[y].itemID == id )
								{
									//Item in basket is out of date, update
                                    switch ((ECATitem.ProfileType)ecatItemForm.ProfileTypeCB.SelectedIndex)
									{
                                        case ECATitem.ProfileType.ModularProfile:
                                            db.ECATbaskets[x].items[y].itemID = ecatItemForm.mdpItem.itemID;
											break;
                                        case ECATitem.ProfileType.SemiProfile:
                                            db.ECATbaskets[x].items[y].itemID = ecatItemForm.sdpItem.itemID;
											break;
										default:
											//Error
											break;
									}
								}
							}
						}
						updateECATbasketTreeView();

						//Replace item in MainForm database with current item
                        switch ((ECATitem.ProfileType)ecatItemForm.ProfileTypeCB.SelectedIndex)
						{
                            case ECATitem.ProfileType.ModularProfile:
                                db.ECATitems[itemIndex] = ecatItemForm.mdpItem;
								break;
                            case ECATitem.ProfileType.SemiProfile:
                                db.ECATitems[itemIndex] = ecatItemForm.sdpItem;
								break;
							default:
								//Error
								break;
						}

                        // Called after the item is replaced, so the data type table is rebuilt
                        // from the edited enum and not the old one.
                        updateDatatypeInfoTable();

						//Update items list
						updateECATitemTreeView();
					}

					ecatItemForm.Dispose();
					break;
				#endregion

				#region POWERLINK
				case ProtocolType.POWERLINK:
					itemIndex = findPLINKitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database error" );
						break; //Should never get here
					}


					PLINKitemForm plinkItemForm = new PLINKitemForm( DialogMode.Edit, db.PLINKitems[itemIndex], this ); //This is the object created for the popup form

					//picks up item when OK is pressed, but if you hit SAVE, it's already done at that point so stuff doesn't change later
					if( plinkItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
					{
						//Update any Baskets that contain the item
						for( int x = 0; x < db.PLINKbaskets.Count; x++ )
						{
							for( int y = 0; y < db.PLINKbaskets[x].items.Count; y++ )
							{
								if( db.PLINKbaskets[x].items[y].itemID == id )
								{
									//Item in basket is out of date, update
									db.PLINKbaskets[x].items[y].itemID = plinkItemForm.item.itemID;
								}
							}
						}
						updatePLINKbasketTreeView();

						//Replace item in MainForm database with current item
						db.PLINKitems[itemIndex] = plinkItemForm.item;
						//Update items list
						updatePLINKitemTreeView();
					}

					plinkItemForm.Dispose();
					break;
					#endregion
			}
		}
		
		//Used for setting the default item of PB, PN, EIP, MBTCP, ECAT and POWERLINK
		private void setDefaultItem(ProtocolType type)
		{
			switch (type)
			{
				#region Profibus
				case ProtocolType.Profibus:
					//Brings up a form that allows user to set the default item
					PBitemForm pbItemForm = new PBitemForm( DialogMode.SetDefault, PBitem.ItemType.Cyclic, db.defCycPBitem, db.defAcycPBitem, db.defSerPBitem, db.defAlaPBitem, this );
					if( pbItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
					{
						//Replace items in database
						db.defCycPBitem = pbItemForm.CyclicItem;
						db.defAcycPBitem = pbItemForm.AcyclicItem;
						db.defSerPBitem = pbItemForm.SerialItem;
						db.defAlaPBitem = pbItemForm.AlarmItem;
					}

					pbItemForm.Dispose();
					break;
				#endregion

				#region Profinet
				case ProtocolType.Profinet:
					//Brings up a form that allows user to set the default item
					PNitemForm pnItemForm = new PNitemForm( DialogMode.SetDefault, PNitem.ItemType.Cyclic, db.defCycPNitem, db.defAcycPNitem, this );
					if( pnItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
					{
						//Replace items in database
						db.defCycPNitem = pnItemForm.CyclicItem;
						db.defAcycPNitem = pnItemForm.AcyclicItem;
					}

					pnItemForm.Dispose();
					break;
                #endregion

                #region EtherNetIP
                case ProtocolType.EtherNetIP:
                    EIPitemForm eipItemForm = new EIPitemForm( DialogMode.SetDefault, db.defEIPitem, this);
                    if( eipItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        //Replace items in database
                        db.defEIPitem = eipItemForm.item;
                    }

                    eipItemForm.Dispose();
                    break;
                #endregion

                #region ModbusTCP
                case ProtocolType.ModbusTCP:
                    MBitemForm mbItemForm = new MBitemForm( DialogMode.SetDefault, db.defMBitem, this);
                    if( mbItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        //Replace items in database
                        db.defMBitem = mbItemForm.item;
                    }

                    mbItemForm.Dispose();
                    break;
                #endregion

                #region EtherCAT
                case ProtocolType.EtherCAT:
                    ECATitemForm ecatItemForm;

                    // The form opens on the profile of the current default. The other profile gets
                    // an empty item of that kind.
                    if (db.defECATitem.isModularProfileItem())
                    {
                        ecatItemForm = new ECATitemForm(DialogMode.SetDefault, ECATitem.ProfileType.ModularProfile, db.defECATitem, new ECATitem(ECATitem.ProfileType.SemiProfile), this);
                    }
                    else
                    {
                        ecatItemForm = new ECATitemForm(DialogMode.SetDefault, ECATitem.ProfileType.SemiProfile, new ECATitem(ECATitem.ProfileType.ModularProfile), db.defECATitem, this);
                    }

                    if (ecatItemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        //Replace items in database
                        if (ecatItemForm.ProfileTypeCB.SelectedIndex == 0)
                        {
                            db.defECATitem = ecatItemForm.mdpItem;
                        }
                        else
                        {
                            db.defECATitem = ecatItemForm.sdpItem;
                        }
                    }

                    ecatItemForm.Dispose();

                    break;
                #endregion

                #region POWERLINK
	            case ProtocolType.POWERLINK:
                    PLINKitemForm powerlinkitemForm = new PLINKitemForm(DialogMode.SetDefault, db.defPLINKitem, this);
                    if (powerlinkitemForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        //Replace items in database
                        db.defPLINKitem = powerlinkitemForm.item;
                    }

                    powerlinkitemForm.Dispose();
                    break;
                #endregion
			}
		}

		//Handles PB, PN, EIP, ECAT, POWERLINK, and MBTCP item deleting
		private void deleteItem(ProtocolType type, uint id)
		{
			string errorMsg;
			int itemIndex;

			//Make sure the user actually wants to delete
			string protocol;
			// A null protocol string means the type is not one that can be deleted, so the method
			// returns before the confirmation dialog is shown.
			protocol = GetProtocolString(type);
            if (protocol == null)
            {
                return;
            }

			// Only an explicit No cancels the delete. Any other result carries on.
			if( MessageBox.Show( "Are you sure you want to delete " + protocol + " item " + id + "?", "Warning", MessageBoxButtons.YesNo )
				 == DialogResult.No )
				return;

			switch (type)
			{
				#region Profibus
				case ProtocolType.Profibus:
					itemIndex = findPBitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database Error" );
						break; //Should never get here
					}

					//Indices of all the baskets we're in
					List<int> baskNums = new List<int>();
					// An item that any basket still references cannot be deleted. The user must
					// remove it from those baskets first.
					if( findPBitemInBaskets( id, out baskNums ))
					{
						//Item is in one or more baskets, list them in error message
						if( baskNums.Count == 1 )
						{
							errorMsg = "Item " + id + " must be removed from basket " + db.PBbaskets[baskNums[0]].basketID + " before it can be deleted.";
						}
						else
						{
							// baskNums holds positions in db.PBbaskets, not basket IDs. The
							// message shows basketID at each position.
							errorMsg = "Item " + id + " must be removed from baskets " + db.PBbaskets[baskNums[0]].basketID;
						
							for( int i = 1; i < baskNums.Count - 1; i++ )
							{
								errorMsg += ", " + db.PBbaskets[baskNums[i]].basketID;
							}

							errorMsg += " and " + db.PBbaskets[baskNums[baskNums.Count - 1]].basketID + " before it can be deleted.";
						}

						MessageBox.Show( errorMsg, "Warning" );
						break;
					}

					//At this point we can delete the item from the database
					updatePBbasketTreeView();
					// Deleting shifts the positions of later items, so any itemIndex taken before
					// this line is out of date afterwards.
					db.PBitems.RemoveAt( itemIndex );

					//Update items list
					updatePBitemTreeView();

					break;
				#endregion

				#region Profinet
				case ProtocolType.Profinet:
					itemIndex = findPNitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database Error" );
						break; //Should never get here
					}

					//Indices of all the baskets we're in
					List<int> pnbaskNums = new List<int>();
					if( findPNitemInBaskets( id, out pnbaskNums ))
					{
						//Item is in one or more baskets, list them in error message
						if( pnbaskNums.Count == 1 )
						{
							errorMsg = "Item " + id + " must be removed from basket " + db.PNbaskets[pnbaskNums[0]].basketID + " before it can be deleted.";
						}
						else
						{
							errorMsg = "Item " + id + " must be removed from baskets " + db.PNbaskets[pnbaskNums[0]].basketID;
						
							for( int i = 1; i < pnbaskNums.Count - 1; i++ )
							{
								errorMsg += ", " + db.PNbaskets[pnbaskNums[i]].basketID;
							}

							errorMsg += " and " + db.PNbaskets[pnbaskNums[pnbaskNums.Count - 1]].basketID + " before it can be deleted.";
						}

						MessageBox.Show( errorMsg, "Warning" );
						break;
					}

					//At this point we can delete the item from the database
					updatePNbasketTreeView();
					db.PNitems.RemoveAt( itemIndex );

					//Update items list
					updatePNitemTreeView();

					break;
				#endregion

				#region EtherNetIP
				case ProtocolType.EtherNetIP:
					itemIndex = findEIPitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database Error" );
						break; //Should never get here
					}

					//Indices of all the baskets we're in
					List<int> eipbaskNums = new List<int>();
					if( findEIPitemInBaskets( id, out eipbaskNums ))
					{
						//Item is in one or more baskets, list them in error message
						if( eipbaskNums.Count == 1 )
						{
							errorMsg = "Item " + id + " must be removed from basket " + db.EIPbaskets[eipbaskNums[0]].basketID + " before it can be deleted.";
						}
						else
						{
							errorMsg = "Item " + id + " must be removed from baskets " + db.EIPbaskets[eipbaskNums[0]].basketID;
						
							for( int i = 1; i < eipbaskNums.Count - 1; i++ )
							{
								errorMsg += ", " + db.EIPbaskets[eipbaskNums[i]].basketID;
							}

							errorMsg += " and " + db.EIPbaskets[eipbaskNums[eipbaskNums.Count - 1]].basketID + " before it can be deleted.";
						}

						MessageBox.Show( errorMsg, "Warning" );
						break;
					}

					//At this point we can delete the item from the database
					updateEIPbasketTreeView();
					db.EIPitems.RemoveAt( itemIndex );

					//Update items list
					updateEIPitemTreeView();

					break;
				#endregion

				#region ModbusTCP
				case ProtocolType.ModbusTCP:
					itemIndex = findMBitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database Error" );
						break; //Should never get here
					}

					//Indices of all the baskets we're in
					List<int> mbbaskNums = new List<int>();
					if( findMBitemInBaskets( id, out mbbaskNums ))
					{
						//Item is in one or more baskets, list them in error message
						if( mbbaskNums.Count == 1 )
						{
							errorMsg = "Item " + id + " must be removed from basket " + db.MBbaskets[mbbaskNums[0]].basketID + " before it can be deleted.";
						}
						else
						{
							errorMsg = "Item " + id + " must be removed from baskets " + db.MBbaskets[mbbaskNums[0]].basketID;
						
							for( int i = 1; i < mbbaskNums.Count - 1; i++ )
							{
								errorMsg += ", " + db.MBbaskets[mbbaskNums[i]].basketID;
							}

							errorMsg += " and " + db.MBbaskets[mbbaskNums[mbbaskNums.Count - 1]].basketID + " before it can be deleted.";
						}

						MessageBox.Show( errorMsg, "Warning" );
						break;
					}

					//At this point we can delete the item from the database
					updateMBbasketTreeView();
					db.MBitems.RemoveAt( itemIndex );

					//Update items list
					updateMBitemTreeView();

					break;
				#endregion

				#region EtherCAT
				case ProtocolType.EtherCAT:
					itemIndex = findECATitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database Error" );
						break; //Should never get here
					}

                    // Only items in object group 1 are checked as enums. Deleting an enum that
                    // other items still use is refused, and the message lists every item that uses
                    // it.
                    if (db.ECATitems[itemIndex].GetObjectGroupFromIndex() == 1)
                    {
                        List<string> usingEnum = new List<string>();
                        if (findECATEnumItems(itemIndex, out usingEnum))
                        {
                            //Enum is used by one or more items, list them in error message
                            errorMsg = "Item(s) " + String.Join(", ", usingEnum.ToArray()) + " are currently using this enum";

                            MessageBox.Show(errorMsg, "Warning");
                            break;
                        }

                    }

					//Indices of all the baskets we're in
					List<int> ecatbaskNums = new List<int>();
					if( findECATitemInBaskets( id, out ecatbaskNums ))
					{
						//Item is in one or more baskets, list them in error message
						if( ecatbaskNums.Count == 1 )
						{
							errorMsg = "Item " + id + " must be removed from basket " + db.ECATbaskets[ecatbaskNums[0]].basketID + " before it can be deleted.";
						}
						else
						{
							errorMsg = "Item " + id + " must be removed from baskets " + db.ECATbaskets[ecatbaskNums[0]].basketID;
						
							for( int i = 1; i < ecatbaskNums.Count - 1; i++ )
							{
								errorMsg += ", " + db.ECATbaskets[ecatbaskNums[i]].basketID;
							}

							errorMsg += " and " + db.ECATbaskets[ecatbaskNums[ecatbaskNums.Count - 1]].basketID + " before it can be deleted.";
						}

						MessageBox.Show( errorMsg, "Warning" );
						break;
					}


					//At this point we can delete the item from the database
					updateECATbasketTreeView();

                    // The enum's entry in the shared DataTypeInfoTable is matched by objName. This
                    // must run before RemoveAt below, because it reads the item at itemIndex.
                    if (db.ECATitems[itemIndex].index.isEnum())
                    {
                        //find enum item in DataTypeInfoTable and remove it
                        int foundIndex = ECATitem.DataTypeInfoTable.FindIndex(dt => dt.desc == db.ECATitems[itemIndex].objName);
                        if (foundIndex != -1)
                            ECATitem.DataTypeInfoTable.RemoveAt(foundIndex);
                    }

					// The item is removed last, after the basket check and the table cleanup, so
					// itemIndex stays valid for both.
					db.ECATitems.RemoveAt( itemIndex );

					//Update items list
					updateECATitemTreeView();
					break;
				#endregion

				#region POWERLINK
				case ProtocolType.POWERLINK:
					itemIndex = findPLINKitem( id );
					if( itemIndex == -1 )
					{
						MessageBox.Show( "Could not find selected item in database!", "Database Error" );
						break; //Should never get here
					}

					//Indices of all the baskets we're in
					List<int> powerlinkbaskNums = new List<int>();
					if( findPLINKitemInBaskets( id, out powerlinkbaskNums ))
					{
						//Item is in one or more baskets, list them in error message
						if( powerlinkbaskNums.Count == 1 )
						{
							errorMsg = "Item " + id + " must be removed from basket " + db.PLINKbaskets[powerlinkbaskNums[0]].basketID + " before it can be deleted.";
						}
						else
						{
							errorMsg = "Item " + id + " must be removed from baskets " + db.PLINKbaskets[powerlinkbaskNums[0]].basketID;
						
							for( int i = 1; i < powerlinkbaskNums.Count - 1; i++ )
							{
								errorMsg += ", " + db.PLINKbaskets[powerlinkbaskNums[i]].basketID;
							}

							errorMsg += " and " + db.PLINKbaskets[powerlinkbaskNums[powerlinkbaskNums.Count - 1]].basketID + " before it can be deleted.";
						}

						MessageBox.Show( errorMsg, "Warning" );
						break;
					}

					//At this point we can delete the item from the database
					updatePLINKbasketTreeView();
					db.PLINKitems.RemoveAt( itemIndex );

					//Update items list
					updatePLINKitemTreeView();

					break;
					#endregion
			}
		}
		
		//Handles PB, PN, EIP, ECAT, POWERLINK, and MBTCP basket adding
		private void addBasket(ProtocolType type)
		{
			//Don't let users add baskets if there are no devices! Save them the headache of filling out the form and clicking OK and then not being able to add a device to it and having to remove it.
			switch (type)
			{
				#region Profibus
				case ProtocolType.Profibus:
					if( db.PBdevices.Count == 0 )
					{
						MessageBox.Show( "There are no Profibus devices in the database to add to a basket.\nAdd a Profibus device to the database before adding a basket.", "No Devices in Database" );
					}
					else 
					{
						if( db.PBitems.Count == 0 )
						{
							MessageBox.Show( "There are no Profibus items in the database to add to a basket.\nAdd a Profibus item to the database before adding a basket.", "No Items in Database" );
						}
						else
						{
							//Call the basket window and send it a blank basket
							BasketForm popup = new BasketForm( DialogMode.Add, new Basket(), this, type );
							if( popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel )
							{
								//Added the basket - copy it into the currently loaded Database
								db.PBbaskets.Add( popup.basket );
								//Update the tree view
								updatePBbasketTreeView();
							}
							popup.Dispose();
						}
					}


					break;
				#endregion

				#region Profinet
				case ProtocolType.Profinet:
					if( db.PNdevices.Count == 0 )
					{
						MessageBox.Show( "There are no Profinet devices in the database to add to a basket.\nAdd a Profinet device to the database before adding a basket.", "No Devices in Database" );
					}
					else 
					{
						if( db.PNitems.Count == 0 )
						{
							MessageBox.Show( "There are no Profinet items in the database to add to a basket.\nAdd a Profinet item to the database before adding a basket.", "No Items in Database" );
						}
						else
						{
							//Call the basket window and send it a blank basket
							BasketForm popup = new BasketForm( DialogMode.Add, new Basket(), this, type );
							if( popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel )
							{
								//Added the basket - copy it into the currently loaded Database
								db.PNbaskets.Add( popup.basket );
								//Update the tree view
								updatePNbasketTreeView();
							}
							popup.Dispose();
						}
					}

					break;
				#endregion

                #region EtherNetIP
                case ProtocolType.EtherNetIP:
                    if( db.EIPdevices.Count == 0 )
                    {
                        MessageBox.Show( "There are no EtherNet/IP devices in the database to add to a basket.\nAdd an EtherNet/IP device to the database before adding a basket.", "No Devices in Database" );
                    }
                    else 
                    {
                        if( db.EIPitems.Count == 0 )
                        {
                            MessageBox.Show( "There are no EtherNet/IP items in the database to add to a basket.\nAdd an EtherNet/IP item to the database before adding a basket.", "No Items in Database" );
                        }
                        else
                        {
                            //Call the basket window and send it a blank basket
                            BasketForm popup = new BasketForm( DialogMode.Add, new Basket(), this, type );
                            if( popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel )
                            {
                                //Added the basket - copy it into the currently loaded Database
                                db.EIPbaskets.Add( popup.basket );
                                //Update the tree view
                                updateEIPbasketTreeView();
                            }
                            popup.Dispose();
                        }
                    }

                    break;
                #endregion

                #region ModbusTCP
                case ProtocolType.ModbusTCP:
                    if( db.MBdevices.Count == 0 )
                    {
                        MessageBox.Show( "There are no Modbus/TCP devices in the database to add to a basket.\nAdd a Modbus/TCP device to the database before adding a basket.", "No Devices in Database" );
                    }
                    else 
                    {
                        if( db.MBitems.Count == 0 )
                        {
                            MessageBox.Show( "There are no Modbus/TCP items in the database to add to a basket.\nAdd a Modbus/TCP item to the database before adding a basket.", "No Items in Database" );
                        }
                        else
                        {
                            //Call the basket window and send it a blank basket
                            BasketForm popup = new BasketForm( DialogMode.Add, new Basket(), this, type );
                            if( popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel )
                            {
                                //Added the basket - copy it into the currently loaded Database
                                db.MBbaskets.Add( popup.basket );
                                //Update the tree view
                                updateMBbasketTreeView();
                            }
                            popup.Dispose();
                        }
                    }

                    break;
                #endregion

                #region EtherCAT
                case ProtocolType.EtherCAT:
                    if( db.ECATdevices.Count == 0 )
                    {
                        MessageBox.Show( "There are no EtherCAT devices in the database to add to a basket.\nAdd an EtherCAT device to the database before adding a basket.", "No Devices in Database" );
                    }
                    else 
                    {
                        if( db.ECATitems.Count == 0 )
                        {
                            MessageBox.Show( "There are no EtherCAT items in the database to add to a basket.\nAdd an EtherCAT item to the database before adding a basket.", "No Items in Database" );
                        }
                        else
                        {
                            //Call the basket window and send it a blank basket
                            BasketForm popup = new BasketForm( DialogMode.Add, new Basket(), this, type );
                            if( popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel )
                            {
                                //Added the basket - copy it into the currently loaded Database
                                db.ECATbaskets.Add( popup.basket );
                                //Update the tree view
                                updateECATbasketTreeView();
                            }
                            popup.Dispose();
                        }
                    }

                    break;
                #endregion

                #region POWERLINK
                case ProtocolType.POWERLINK:
                    if( db.PLINKdevices.Count == 0 )
                    {
                        MessageBox.Show( "There are no POWERLINK devices in the database to add to a basket.\nAdd an POWERLINK device to the database before adding a basket.", "No Devices in Database" );
                        // Same checks as the other protocols, written with early breaks instead of
                        // nested else blocks.
                        break;
                    }
                    if( db.PLINKitems.Count == 0 )
                    {
                        MessageBox.Show( "There are no POWERLINK items in the database to add to a basket.\nAdd an POWERLINK item to the database before adding a basket.", "No Items in Database" );
                        break;
                    }

			        //Call the basket window and send it a blank basket
			        BasketForm popup2 = new BasketForm( DialogMode.Add, new Basket(), this, type );
			        if( popup2.ShowDialog() != System.Windows.Forms.DialogResult.Cancel )
			        {
				        //Added the basket - copy it into the currently loaded Database
				        db.PLINKbaskets.Add( popup2.basket );
				        //Update the tree view
				        updatePLINKbasketTreeView();
			        }
			        popup2.Dispose();
                    break;
                #endregion
			}
		}

        private void editBasket(ProtocolType type, uint ID)
        {
            int basketIndex;
            switch (type)
            {
                #region Profibus

                case ProtocolType.Profibus:
                    basketIndex = findPBbasket(ID);
                    if (basketIndex == -1)
                    {
                        MessageBox.Show("Could not find selected basket in database!", "Database error");
                        break; //Should never get here
                    }

                    // The popup variable declared here is reused by the later cases. A C# switch
                    // section shares one scope, so it stays in scope even though each case assigns
                    // it before use.
                    BasketForm popup = new BasketForm(DialogMode.Edit, db.PBbaskets[basketIndex], this, type);
                    if (popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        // The accepted basket replaces the old one at the same position, so the
                        // basket order does not change.
                        db.PBbaskets[basketIndex] = popup.basket;
                        updatePBbasketTreeView();
                    }
                    popup.Dispose();

                    break;
                #endregion

                #region Profinet
                case ProtocolType.Profinet:

                    basketIndex = findPNbasket(ID);
                    if (basketIndex == -1)
                    {
                        MessageBox.Show("Could not find selected basket in database!", "Database error");
                        break; //Should never get here
                    }

                    popup = new BasketForm(DialogMode.Edit, db.PNbaskets[basketIndex], this, type);
                    if (popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        db.PNbaskets[basketIndex] = popup.basket;
                        updatePNbasketTreeView();
                    }
                    popup.Dispose();

                    break;
                #endregion

                #region EtherNetIP
                case ProtocolType.EtherNetIP:
                    basketIndex = findEIPbasket(ID);
                    if (basketIndex == -1)
                    {
                        MessageBox.Show("Could not find selected basket in database!", "Database error");
                        break; //Should never get here
                    }

                    popup = new BasketForm(DialogMode.Edit, db.EIPbaskets[basketIndex], this, type);
                    if (popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        db.EIPbaskets[basketIndex] = popup.basket;
                        updateEIPbasketTreeView();
                    }
                    popup.Dispose();

                    break;
                #endregion

                #region ModbusTCP
                case ProtocolType.ModbusTCP:
                    basketIndex = findMBbasket(ID);
                    if (basketIndex == -1)
                    {
                        MessageBox.Show("Could not find selected basket in database!", "Database error");
                        break; //Should never get here
                    }

                    popup = new BasketForm(DialogMode.Edit, db.MBbaskets[basketIndex], this, type);
                    if (popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        db.MBbaskets[basketIndex] = popup.basket;
                        updateMBbasketTreeView();
                    }
                    popup.Dispose();
            
                    break;
                #endregion

                #region EtherCAT
                case ProtocolType.EtherCAT:
                    basketIndex = findECATbasket(ID);
                    if (basketIndex == -1)
                    {
                        MessageBox.Show("Could not find selected basket in database!", "Database error");
                        break; //Should never get here
                    }

                    popup = new BasketForm(DialogMode.Edit, db.ECATbaskets[basketIndex], this, type);
                    if (popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        db.ECATbaskets[basketIndex] = popup.basket;
                        updateECATbasketTreeView();
                    }
                    popup.Dispose();

                    break;
                #endregion

                #region POWERLINK
                case ProtocolType.POWERLINK:
                    basketIndex = findPLINKbasket(ID);
                    if (basketIndex == -1)
                    {
                        MessageBox.Show("Could not find selected basket in database!", "Database error");
                        break; //Should never get here
                    }

                    popup = new BasketForm(DialogMode.Edit, db.PLINKbaskets[basketIndex], this, type);
                    if (popup.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        db.PLINKbaskets[basketIndex] = popup.basket;
                        updatePLINKbasketTreeView();
                    }
                    popup.Dispose();

                    break;
                    #endregion
            }
        }
    }
}
