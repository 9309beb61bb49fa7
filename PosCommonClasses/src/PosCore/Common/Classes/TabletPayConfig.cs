/*
 * Keeps tablet payment settings (tip, bill sharing, demo payment and a list of tender media) and
 * converts them to and from an XML string. ToString writes a Config element holding the flags,
 * three share counts and one TenderMedia entry per pay type; FromString first resets to defaults,
 * then reads those elements back by local name, keeping whatever it had set before a parse error.
 * Ok and Cancel are lazily built commands that report true or false through the ExitButtnClicked
 * delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Xml.Linq;



namespace Elmetor.PosCore.Common.Classes
{
    public class TabletPayConfig : INotifyPropertyChanged
    {
        public bool TipEnabled { set; get; }
        public uint TipPercent { set; get; }
        public bool ShareEnabled { set; get; }
        public bool DemoPayEnabled { set; get; }

        
        /// <summary>
        /// The setter swaps in a new collection, while FromString and ToString change the current
        /// collection in place.
        /// </summary>
        public ObservableCollection<int> ShareCount
        {
            set
            {
                _shareCount = value;
            }
            get
            {
                return _shareCount;
            }
        }

        public ObservableCollection<ConsumerTenderMedia> PayTypes
        {
            set
            {
                _payTypes = value;
            }
            get
            {
                return _payTypes;
            }
        }

        /// <summary>
        /// Starts as a no-op delegate so OnOk and OnCancel can invoke it without checking for null.
        /// </summary>
        public Action<bool> ExitButtnClicked = delegate(bool ok){};

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public override string ToString()
        {
            // Pads with zeros so indexes 0 to 2 below exist; this changes ShareCount itself, so a
            // list of [5] becomes [5,0,0] after ToString.
            while (ShareCount.Count < 3)
            {
                ShareCount.Add(0);
            }
            

            // When sharing is off, the fixed text 2,3,4 is written whatever the stored counts are,
            // matching the defaults FromString adds for empty input.
            XElement share = new XElement("ShareCount", "2,3,4");
            
            // Only the first three counts are written; any entries past index 2 are dropped from
            // the XML.
            if (ShareEnabled)
                share = new XElement("ShareCount", string.Format("{0},{1},{2}", ShareCount[0], ShareCount[1], ShareCount[2]));


            XElement payTypes = new XElement("Payment");
            foreach (ConsumerTenderMedia c in PayTypes)
            {
                string en = c.IsEnabled ? "1" : "0";
                string pt = "-1";
                // CreditCard is written as 0 and RoomCharge as 1, with every other method written
                // as -1; FromString maps 0 and 1 back and anything else to None.
                switch (c.PayMethod)
                {
                    case ConsumerPayType.CreditCard:
                        pt = "0";
                        break;
                    case ConsumerPayType.RoomCharge:
                        pt = "1";
                        break;
                    default:
                        pt = "-1";
                        break;
                }
                string pc = c.CommandText;
                
                XElement tenderMedia = new XElement("TenderMedia");
                tenderMedia.Add(new XElement("Enable", en));
                tenderMedia.Add(new XElement("PaymentType", pt));
                tenderMedia.Add(new XElement("PaymentCommand",pc));

                payTypes.Add(tenderMedia);
            }

            // XElement writes bool values as lowercase true or false, which is the exact text
            // FromString compares against when reading the flags back.
            XElement[] config = {
                                    new XElement ("TipEnabled", TipEnabled),
                                    new XElement ("TipPercent", TipPercent),
                                    new XElement ("ShareEnabled", ShareEnabled),
                                    share,
                                    new XElement("DemoPayEnabled", DemoPayEnabled),
                                    payTypes
                                };

            return new XElement("Config", config).ToString();
        }

        public void FromString(string configString)
        {
            // Always rebuilds exactly five blank tender entries; a sixth TenderMedia element would
            // index past the list, and that exception ends parsing in the empty catch.
            PayTypes.Clear();
            for( int i=0;i<5;i++)
                PayTypes.Add(new ConsumerTenderMedia());

            // Only TipPercent, PayTypes and ShareCount are reset here; TipEnabled, ShareEnabled
            // and DemoPayEnabled keep their earlier values unless the XML sets them.
            TipPercent = 10;
            ShareCount.Clear();

            // Null or empty input yields share counts 2,3,4 alongside the five blank pay types and
            // a tip of 10.
            if (String.IsNullOrEmpty(configString))
            {
                ShareCount.Add(2);
                ShareCount.Add(3);
                ShareCount.Add(4);
                return;
            }

            // Any exception in parsing is swallowed, so malformed XML leaves the reset state: five
            // blank pay types, tip 10 and an empty ShareCount, which ToString would later pad to
            // 0,0,0.
            try
            {
                // Children of the root are matched by local name only; the root's own name is not
                // checked and unknown elements are skipped.
                XElement root = XDocument.Parse(configString).Root;
                foreach (XElement i in root.Elements())
                {
                    if (i.Name.LocalName.Equals("TipEnabled"))
                    {
                        // Only the exact text true turns a flag on; True or 1 leave it false.
                        TipEnabled = i.Value == "true" ? true : false;
                    }
                    else if (i.Name.LocalName.Equals("TipPercent") && !String.IsNullOrEmpty(i.Value))
                    {
                        // An empty value keeps the default of 10, while non-numeric or negative
                        // text throws and stops parsing.
                        TipPercent = Convert.ToUInt32(i.Value);
                    }
                    else if (i.Name.LocalName.Equals("ShareEnabled"))
                    {
                        ShareEnabled = i.Value == "true" ? true : false;
                    }
                    else if (i.Name.LocalName.Equals("ShareCount"))
                    {
                        // Pieces are converted before any is added, so 2,x,4 adds nothing, while
                        // 2,3,4 appends [2,3,4]; a second ShareCount element would append further
                        // counts.
                        List<int> nCount = i.Value.Split(',').Select(n => Convert.ToInt32(n)). ToList<int>();
                        foreach (int c in nCount)
                        {
                            ShareCount.Add(c);
                        }
                    }
                    else if (i.Name.LocalName.Equals("DemoPayEnabled"))
                    {
                        DemoPayEnabled = i.Value == "true" ? true : false; 

                    }
                    else if (i.Name.LocalName.Equals("Payment"))
                    {
                        // count follows the order of TenderMedia elements only; other children of
                        // Payment do not advance it.
                        int count = 0;
                        foreach(XElement tenderMedia in i.Elements())
                        {
                            if (tenderMedia.Name.LocalName.Equals("TenderMedia"))
                            {
                                
                                foreach (XElement c in tenderMedia.Elements())
                                {
                                    if (c.Name.LocalName.Equals("Enable"))
                                    {
                                        // Only 1 enables the entry; any other value, including an
                                        // empty one, disables it.
                                        if (c.Value.Equals("1"))
                                        {
                                            PayTypes[count].IsEnabled = true;
                                        }
                                        else
                                        {
                                            PayTypes[count].IsEnabled = false;
                                        }
                                    }
                                    if (c.Name.LocalName.Equals("PaymentType"))
                                    {
                                        if (c.Value.Equals("0"))
                                        {
                                            PayTypes[count].PayMethod = ConsumerPayType.CreditCard;
                                        }
                                        else if (c.Value.Equals("1"))
                                        {
                                            PayTypes[count].PayMethod = ConsumerPayType.RoomCharge;
                                        }
                                        else
                                        {
                                            PayTypes[count].PayMethod = ConsumerPayType.None;
                                        }
                                    }
                                    if (c.Name.LocalName.Equals("PaymentCommand"))
                                    {
                                        PayTypes[count].CommandText = c.Value;
                                    }
                                }
                                // Advances even when a TenderMedia has no recognised children, so
                                // its slot stays at the blank defaults.
                                count++;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

        }

        
        private ICommand _ok;
        private ICommand _cancel;
        /// <summary>
        /// Initialised here so FromString can Clear it and ToString can pad it without a null
        /// check.
        /// </summary>
        private ObservableCollection<int> _shareCount = new ObservableCollection<int>();
        private ObservableCollection<ConsumerTenderMedia> _payTypes = new ObservableCollection<ConsumerTenderMedia>();

        public ICommand Ok
        {
            get 
            {
                // Created on first access and then reused, so bindings always get the same command
                // instance.
                if (_ok == null)
                {
                    _ok = new RelayCommand<object>(OnOk);
                }
                return _ok;
            }
        }

        protected void OnOk(object o)
        {
            // Ok reports true and Cancel reports false to the same delegate.
            ExitButtnClicked(true);
        }

        public ICommand Cancel
        {
            get
            {
                if (_cancel == null)
                {
                    _cancel = new RelayCommand<object>(OnCancel);
                }
                return _cancel;
            }
        }

        protected void OnCancel(object o)
        {
            ExitButtnClicked(false);
        }

        
    }
}
