/*
 * Base of most models here, giving each an ID, a SkipExport-marked Selected flag and a
 * non-serialized PropertyChanged event. Setters never raise that event; only DataChanged does,
 * passing an empty property name.
 */
using System;
using System.ComponentModel;
using Common.Interface;
using Common.Model.Descriptors;

namespace Common.Model
{
    [Serializable]
    public class Models : IModel, INotifyPropertyChanged
    {
        public long ID { get; set; }
        [SkipExport]
        public bool Selected { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public void DataChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
    }
}
