/*
 * validType reports whether an integer matches any member of the ProductTypeValue enum, using a
 * linear scan. Because the constructor is private, only code inside this class can create a
 * ProductType instance.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
	public class ProductType
	{
		private int productTypes;

		private ProductType(int productTypes)
		{
			this.productTypes = productTypes;
		}
		
		public int value()
		{
			return this.productTypes;
		}
				
		/// <summary>
		/// The result is true as soon as any enum member casts to the given integer. An undefined
		/// value returns false.
		/// </summary>
		public static bool validType(int productType)
		{
			bool validProductType = false;
			foreach(ProductTypeValue productTypeValue in Enum.GetValues(typeof(ProductTypeValue)))
			{
				if((int)productTypeValue == productType)
				{
					validProductType = true;
					break;
				}
			}
			return validProductType;
		}
	}
}
