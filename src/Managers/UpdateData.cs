/*
 * Holds seven message strings for data binding in the update UI. Each setter stores the new value
 * and raises PropertyChanged with that property's name, but only when the text really changes.
 * Every field starts as null until something assigns it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FWUpdateHelper.Managers
{
    public class UpdateData : INotifyPropertyChanged
    {
        private string msg_NoSupport;
        private string msg_FileCorrupt;
        private string msg_Updating;
        private string msg_CheckEnvir;
        private string msg_UnknowError;
        private string msg_errorCode;
        private string ret_errorInfo;


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Setters pass the property name as a literal, so the CallerMemberName default is not
        /// used. With no subscribers, PropertyChanged is null and no event is raised.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public string Msg_NoSupport
        {
            get
            {
                return msg_NoSupport;
            }
            set
            {
                // String equality is by value, so assigning the same text again raises nothing.
                // Going from null to "" does count as a change and raises the event.
                if (msg_NoSupport != value)
                {
                    msg_NoSupport = value;
                    // This literal must match the property name exactly, or bound views will not
                    // refresh.
                    NotifyPropertyChanged("Msg_NoSupport");
                }
            }
        }

        public string Msg_FileCorrupt
        {
            get
            {
                return msg_FileCorrupt;
            }
            set
            {
                if (msg_FileCorrupt != value)
                {
                    msg_FileCorrupt = value;
                    NotifyPropertyChanged("Msg_FileCorrupt");
                }
            }
        }

        public string Msg_Updating
        {
            get
            {
                return msg_Updating;
            }
            set
            {
                if (msg_Updating != value)
                {
                    msg_Updating = value;
                    NotifyPropertyChanged("Msg_Updating");
                }
            }
        }

        public string Msg_CheckEnvir
        {
            get
            {
                return msg_CheckEnvir;
            }
            set
            {
                if (msg_CheckEnvir != value)
                {
                    msg_CheckEnvir = value;
                    NotifyPropertyChanged("Msg_CheckEnvir");
                }
            }
        }

        public string Msg_UnknowError
        {
            get
            {
                return msg_UnknowError;
            }
            set
            {
                if (msg_UnknowError != value)
                {
                    msg_UnknowError = value;
                    NotifyPropertyChanged("Msg_UnknowError");
                }
            }
        }
        /// <summary>
        /// Msg_errorCode and Ret_errorInfo work the same way as the properties above: they store
        /// the value and notify only on an actual change.
        /// </summary>
        public string Msg_errorCode
        {
            get
            {
                return msg_errorCode;
            }
            set
            {
                if (msg_errorCode != value)
                {
                    msg_errorCode = value;
                    NotifyPropertyChanged("Msg_errorCode");
                }
            }
        }
        public string Ret_errorInfo
        {
            get
            {
                return ret_errorInfo;
            }
            set
            {
                if (ret_errorInfo != value)
                {
                    ret_errorInfo = value;
                    NotifyPropertyChanged("Ret_errorInfo");
                }
            }
        }

    }
}
