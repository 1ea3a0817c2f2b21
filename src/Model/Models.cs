using System;
using System.ComponentModel;
using Common.Interface;

namespace Common.Model
{
    [Serializable]
    public class Models : IModel, INotifyPropertyChanged
    {
        public long ID { get; set; }
        public bool Selected { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public void DataChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
    }
}
