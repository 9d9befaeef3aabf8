/*
 * Marks a list item for serialization and adds a view-option type, an optional slider flag and
 * range data.
 */
using System;

namespace VelleVan.Consts
{
  [Serializable]
  public class SiSViewOptionsItemInfo : SiSListItemInfoBase
  {
    public SiEViewOptionsItemType m_eViewOptionsItemType;
    public Boolean?               m_hasSlider;    
	public SiSRangeInfo           m_rangeInfo;	
  }
}
