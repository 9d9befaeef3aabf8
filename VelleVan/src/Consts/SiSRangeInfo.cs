using System;
using System.Windows;

namespace VelleVan.Consts
{
    #region RangeInfo
    /// <summary>
    /// 슬라이더 정보
    /// </summary>
    /// <remarks>
    /// 모델 정의
    /// </remarks>
    [System.Serializable, SiCGuiModel("ElleTorGUI.Controls.SiCSliderModel, ElleTorGUI")]
    public class SiSRangeInfo : SiSItemInfoBase
    {
		/// <summary>
		/// 슬라이더 조작 스타일
		/// </summary>
        public SiERangeManipulation m_eRangeManipulation; 
        /// <summary>
        /// 최대값 설정
        /// </summary>
        public double m_dMaximum;
        /// <summary>
        /// 최소값 설정
        /// </summary>
        public double m_dMinimum;
        /// <summary>
        /// 현재값
        /// </summary>
        public double m_dValue;
        /// <summary>
        /// 소형값
        /// </summary>
        public double m_dSmallChange;
        /// <summary>
        /// 대형값
        /// </summary>
        public double m_dLargeChange;
        /// <summary>
        /// 입력값
        /// </summary>
        public double m_dInitValue;
        /// <summary>
        /// 10^X Value. 단, -1이면 Ignore
        /// </summary>
        public int m_iPrecision;
        /// <summary>
        /// unit
        /// </summary>
        public string m_sUnit;
		/// <summary>
		/// 유효한지를 판단
		/// </summary>
        public bool IsValid()
        {
            // A slider is invalid only when all three values are exactly zero. Equal nonzero
            // values such as 5, 5, 5 still count as valid, and so does 0, 10, 0.
            if (this.m_dMinimum == this.m_dMaximum && this.m_dMinimum == this.m_dValue &&
                 this.m_dMinimum == 0.0)
                return false;

            return true;
        }
		/// <summary>
		/// 자리수 표시를 무시하는지 판단
		/// </summary>
        public bool IsPrecisionIgnore()
        {
            // Only -1 marks precision as ignored. Any other value, including other negatives, is
            // treated as a precision.
            return m_iPrecision == -1 ? true : false;
        }
	}
	#endregion
}
