/*
 * Holds one pump's nozzle row as text: PumpName, SizeFx through SizeMz, and SizeDN. It can produce
 * an independent copy of itself. KsbSxpNozzleFileHelper fills it from XML attributes.
 */
using System;

namespace Elnotra.Flange
{
    public class NozzlePumpName : ICloneable
    {
        private string _pumpName;
        private string _sizeFx;
        private string _sizeFy;
        private string _sizeFz;
        private string _sizeMx;
        private string _sizeMy;
        private string _sizeMz;
        private string _sizeDN;

        #region 构造函数
        public NozzlePumpName()
        { }

        /// <summary>
        /// Copies every value from the source; strings are immutable, so the copy and the source
        /// share nothing that can change.
        /// </summary>
        public NozzlePumpName(NozzlePumpName PumpData)
        {
            this._pumpName = PumpData._pumpName;
            this.SizeFx = PumpData.SizeFx;
            this.SizeFy = PumpData.SizeFy;
            this.SizeFz = PumpData.SizeFz;
            this.SizeMx = PumpData.SizeMx;
            this.SizeMy = PumpData.SizeMy;
            this.SizeMz = PumpData.SizeMz;
            this.SizeDN = PumpData.SizeDN;
        }

        #endregion

        #region Clone
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆对象</returns>
        public NozzlePumpName Clone()
        {
            // Clone goes through the copy constructor, so any new field must be copied there too.
            return new NozzlePumpName(this);
        }

        /// <summary>
        /// The explicit ICloneable member returns the same copy as the typed Clone, typed as
        /// object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        public string PumpName { get => _pumpName; set => _pumpName = value; }
        public string SizeFx { get => _sizeFx; set => _sizeFx = value; }
        public string SizeFy { get => _sizeFy; set => _sizeFy = value; }
        public string SizeFz { get => _sizeFz; set => _sizeFz = value; }
        public string SizeMx { get => _sizeMx; set => _sizeMx = value; }
        public string SizeMy { get => _sizeMy; set => _sizeMy = value; }
        public string SizeMz { get => _sizeMz; set => _sizeMz = value; }
        public string SizeDN { get => _sizeDN; set => _sizeDN = value; }
    }
}
