/*
 * Holds one log line as bindable fields: level, timestamp, project and correlation ids, five free
 * property columns and a marking colour. Each of these setters raises PropertyChanged only when
 * the value actually changes. Identity rests only on the raw line given to the constructor, so two
 * items built from the same line are equal whatever their other fields hold.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtbase.forms.diagnostics
{
    public class LogItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private Color _markingColor;
        /// <summary>
        /// The raw text the item was built from. It is set once in the constructor and is the basis
        /// for ToString, Equals and GetHashCode.
        /// </summary>
        private string _originalLine;
        private LogLevel _logLevel;
        private DateTimeOffset _createdOn;
        private string _projectId;
        private string _correlationId;
        /// <summary>
        /// The property columns start as empty strings rather than null, so a bound view shows
        /// blank cells until they are filled.
        /// </summary>
        private string _propertieColumn1 = "";
        private string _propertieColumn2 = "";
        private string _propertieColumn3 = "";
        private string _propertieColumn4 = "";
        private string _propertieColumn5 = "";

        public LogItem(string originalLine)
        {
            this._originalLine = originalLine;
        }

        public Color MarkingColor
        {
            get => _markingColor;
            set
            {
                // Every setter here uses the same guard: assigning an equal value returns before
                // the field is touched, and no event fires.
                if (value == _markingColor)
                    return;

                _markingColor = value;
                PropertyChanged.FireEvent(this, nameof(MarkingColor));
            }
        }

        public LogLevel LogLevel
        {
            get => _logLevel;
            set
            {
                if (_logLevel == value) return;
                _logLevel = value;
                PropertyChanged.FireEvent(this, nameof(LogLevel));
            }
        }

        public DateTimeOffset CreatedOn
        {
            get => _createdOn;
            set
            {
                if (_createdOn == value) return;
                _createdOn = value;
                PropertyChanged.FireEvent(this, nameof(CreatedOn));
            }
        }

        public string ProjectId
        {
            get => _projectId;
            set
            {
                if (_projectId == value) return;
                _projectId = value;
                PropertyChanged.FireEvent(this, nameof(ProjectId));
            }
        }

        public string CorrelationId
        {
            get => _correlationId;
            set
            {
                if (_correlationId == value) return;
                _correlationId = value;
                PropertyChanged.FireEvent(this, nameof(CorrelationId));
            }
        }

        public string PropertieColumn1
        {
            get => _propertieColumn1;
            set
            {
                if (_propertieColumn1 == value) return;
                _propertieColumn1 = value;
                PropertyChanged.FireEvent(this, nameof(PropertieColumn1));
            }
        }

        public string PropertieColumn2
        {
            get => _propertieColumn2;
            set
            {
                if (_propertieColumn2 == value) return;
                _propertieColumn2 = value;
                PropertyChanged.FireEvent(this, nameof(PropertieColumn2));
            }
        }

        public string PropertieColumn3
        {
            get => _propertieColumn3;
            set
            {
                if (_propertieColumn3 == value) return;
                _propertieColumn3 = value;
                PropertyChanged.FireEvent(this, nameof(PropertieColumn3));
            }
        }

        public string PropertieColumn4
        {
            get => _propertieColumn4;
            set
            {
                if (_propertieColumn4 == value) return;
                _propertieColumn4 = value;
                PropertyChanged.FireEvent(this, nameof(PropertieColumn4));
            }
        }

        public string PropertieColumn5
        {
            get => _propertieColumn5;
            set
            {
                if (_propertieColumn5 == value) return;
                _propertieColumn5 = value;
                PropertyChanged.FireEvent(this, nameof(PropertieColumn5));
            }
        }

        /// <summary>
        /// Unlike the properties above, these two are plain auto-properties and raise no
        /// PropertyChanged when set.
        /// </summary>
        public string MessageId { get; set; }
        public string PreviousMessageId { get; set; }

        public override bool Equals(object obj)
        {
            // Compares ToString results, which are the original lines, so MarkingColor, LogLevel
            // and the columns never affect equality. For example, two items from the same line
            // with different levels are equal.
            return obj is LogItem item && item.ToString() == this.ToString();
        }

        public override int GetHashCode()
        {
            // Hashes the same original line that Equals compares, so equal items get equal hash
            // codes in sets and dictionaries.
            return this._originalLine.GetHashCode();
        }

        public override string ToString()
        {
            return this._originalLine;
        }
    }
}
