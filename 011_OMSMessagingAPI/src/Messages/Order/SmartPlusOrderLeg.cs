/*
 * Holds one leg of a multi-leg order as a repeating element: side, price and price rules,
 * instrument and option details, quantity, venue and security codes, trigger prices, status and
 * product codes, event data and dates. The members read or write their own fields without
 * checking, so any value a caller passes is stored as given. The message type is set on the leg
 * itself in the constructor, not on a separate header.
 */
using System;
using OMSMessagingAPI.Messages;

namespace OMSMessagingAPI.Messages.Order
{
   public class SmartPlusOrderLeg:RepeatingType
    {
      /// <summary>
      /// legNo and totalLegNo are stored independently; the class keeps no relation between a leg's
      /// number and the leg count.
      /// </summary>
      private int legNo ;
      /// <summary>
      /// Integer codes such as buySell, priceCondition, priceType, segment and orderStatus read 0
      /// until set; no mapping to meanings is applied here.
      /// </summary>
      private int buySell;
      private double price;
      private int priceCondition;
      private int priceType;
      private string  instrumentType;
      private double strikePrice;
      /// <summary>
      /// expirationDate and triggeredTime are non-nullable, so they read as DateTime.MinValue until
      /// set.
      /// </summary>
      private DateTime expirationDate;
      private string callPut;
      /// <summary>
      /// Quantity is a double, so fractional values are stored as passed.
      /// </summary>
      private double qty;
      /// <summary>
      /// String fields such as orderingUserCode and the security, venue and style codes start as
      /// null, and their getters return null until set.
      /// </summary>
      private String orderingUserCode;
      private string securityCode;
      private string venueScripCode;
      private string venueCode;
      private string style;
      private int segment;
      private string condition;
      private string lmUniqueID;
      /// <summary>
      /// triggerPrice and aleriTriggerPrice are separate fields; setting one leaves the other
      /// unchanged.
      /// </summary>
      private double triggerPrice;
      private int orderStatus;
      private int productType;
      private int subProductType;
      private string eventId;
      private string eventType;
      private DateTime triggeredTime;
      /// <summary>
      /// Nullable, so getGoodTillDate returns null until setGoodTillDate runs; that setter takes a
      /// plain DateTime, so once set the value cannot be cleared back to null through this class.
      /// </summary>
      private Nullable<DateTime> GoodTillDate;
      private int totalLegNo;
      private double aleriTriggerPrice;
      private int orderSubType;

      /// <summary>
      /// Uses setMessageType from RepeatingType to tag the leg as SMARTPLUS_ORDER_LEG at
      /// construction.
      /// </summary>
      public SmartPlusOrderLeg()
      {
          setMessageType(MessageTypes.getMessageType(MessageType.SMARTPLUS_ORDER_LEG));
      }

      public String getInstrumentType()
      {
          return instrumentType;
      }

      public void setInstrumentType(String instrumentType)
      {
          this.instrumentType = instrumentType;
      }

      public double getStrikePrice()
      {
          return strikePrice;
      }

      public double getTriggerPrice()
      {
          return triggerPrice;
      }

      public String getOrderingUserCode()
      {
          return orderingUserCode;
      }

      public void setOrderingUserCode(String orderingUserCode)
      {
          this.orderingUserCode = orderingUserCode;
      }

      public String getEventId()
      {
          return eventId;
      }

      public void setEventId(String eventId)
      {
          this.eventId = eventId;
      }


      public String getEventType()
      {
          return eventType;
      }

      public void setEventType(String eventType)
      {
          this.eventType = eventType;
      }
      public void setTriggerPrice(double triggerPrice)
      {
          this.triggerPrice = triggerPrice;
      }
      public void setStrikePrice(double strikePrice)
      {
          this.strikePrice=strikePrice;
      }

      public DateTime getTriggeredTime()
      {
          return triggeredTime;
      }

      public void setTriggeredTime(DateTime triggeredTime)
      {
          this.triggeredTime = triggeredTime;
      }

      /// <summary>
      /// Returns the nullable field as is; callers must check HasValue before reading Value.
      /// </summary>
      public DateTime? getGoodTillDate()
      {
          return GoodTillDate;
      }

      public void setGoodTillDate(DateTime GoodTillDate)
      {
          this.GoodTillDate = GoodTillDate;
      }

      public DateTime getExpirationDate()
      {
          return expirationDate;
      }

      public void setExpirationDate(DateTime expirationDate)
      {
          this.expirationDate = expirationDate;
      }

      public String getCallPut()
      {
          return callPut;
      }

      public void setCallPut(String callPut)
      {
          this.callPut = callPut;
      }

      public double getQty()
      {
          return qty;
      }

     public int getProductType()
      {
         return productType;
      }

     public void setProductType(int  productType)
      {
         this.productType= productType;
      }

     public int getSubProductType()
      {
         return subProductType;
      }

     public void setSubProductType(int subProductType)
     {
         this.subProductType = subProductType;
     }
   
     public int getTotalLegNo()
     {
         return totalLegNo;
     }

     public void setTotalLegNo(int totalLegNo)
     {
         this.totalLegNo = totalLegNo;
     }


      public void setQty(double qty)
      {
          this.qty = qty;
      }


      public String getSecurityCode()
       {
         return securityCode;
       }

     public void setSecurityCode(String securityCode)
       {
          this.securityCode=securityCode;
       }

      public String getVenueScripCode()
       {
         return venueScripCode;
       }

     public void setVenueScripCode(String venueScripCode)
       {
          this.venueScripCode=venueScripCode;
       }
     
     public String getVenueCode()
       {
         return venueCode;
       }

     public void setVenueCode(String venueCode)
       {
          this.venueCode=venueCode;
       }
     
     public String getStyle()
       {
         return style;
       }

     public void setStyle(String style)
       {
          this.style=style;
       }

    
     public int getSegment()
       {
         return segment;
       }

     public void setSegment(int segment)
       {
          this.segment = segment;
       }
  
     public int getOrderStatus()
       {
         return orderStatus;
       }

     public void setOrderStatus(int orderStatus)
       {
          this.orderStatus = orderStatus;
       }

      public int getOrderSubType()
    {
        return orderSubType;
    }

      public void setOrderSubType(int orderSubType)
    {
        this.orderSubType= orderSubType;
    }

   
      public String getCondition()
       {
         return condition;
       }

     public void setCondition(String condition)
       {
          this.condition = condition;
       }

     public String getLmUniqueID()
       {
         return lmUniqueID;
       }

     public void setLmUniqueID(String lmUniqueID)
       {
          this.lmUniqueID = lmUniqueID;
       }

     public int getBuySell()
       {
         return buySell;
       }

     public void setBuySell(int buySell)
       {
          this.buySell = buySell;
       }

     public int getLegNo()
     {
         return legNo;
     }

     public void setLegNo(int legNo)
     {
         this.legNo=legNo;
     }

     public double getPrice()
     {
         return price;
     }

     public void setPrice(double price)
     {
         this.price=price;
     }


     public double getAleriTriggerPrice()
     {
         return aleriTriggerPrice;
     }
     public void setAleriTriggerPrice(double aleriTriggerPrice)
     {
         this.aleriTriggerPrice = aleriTriggerPrice;
     }
     public int getPriceCondition()
     {
         return priceCondition;
     }

     public void setPriceCondition(int priceCondition)
     {
         this.priceCondition=priceCondition;
     }

     public int getPriceType()
     {
         return priceType;
     }

     public void setPriceType(int priceType)
     {
         this.priceType=priceType;
     }




        /// <summary>
        /// series and tifCD follow the same pattern as the fields above: null until set.
        /// </summary>
        private String series;
        private String tifCD;
        public String getSeries() { return series; }
        public void setSeries(String series) { this.series = series; }
        public String getTifCD() { return tifCD; }
        public void setTifCD(String tifCD) { this.tifCD = tifCD; }
        /// <summary>
        /// getLegNO and setLegNO forward to getLegNo and setLegNo, so both spellings read and write
        /// the single legNo field.
        /// </summary>
        public int getLegNO() { return getLegNo(); }
        public void setLegNO(int legNo) { setLegNo(legNo); }
    }
}
