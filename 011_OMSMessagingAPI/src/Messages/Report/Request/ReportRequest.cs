/*
 * Holds the common fields of a report request sent as an OMSDTO: which report to run (bean name
 * and numeric method), how results page (row count, starting row, direction, init flag), an
 * optional date range, and the requesting user and role. Every member is a plain getter or setter
 * with no checks, so subclasses such as the segment-wise portfolio request set their fixed values
 * in their own constructors.
 */
using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class ReportRequest : OMSDTO
    {
        private int app;
        private int noOfRows;
        private String requestType;
        private String beanName;
        /// <summary>
        /// Despite its name, methodName is an int that selects a method number, for example 42 for
        /// the segment-wise portfolio request.
        /// </summary>
        private int methodName;
        private bool initRequest;
        private int rowNo;
        private int direction;
        /// <summary>
        /// Chooses how the reply is packed. The mapper's getReportResponse handles 1 as an XML
        /// dataset, 2 as delimited text and 3 as an array of encoded DTOs.
        /// </summary>
        private int rptResponseMsgType;

        /// <summary>
        /// Nullable, so an unset date can be told apart from a real one; both dates stay null until
        /// set.
        /// </summary>
        private Nullable<DateTime> fromDate;
        private Nullable<DateTime> toDate;

        private String RoleID;

        private String userCode;

        /// <summary>
        /// Leaves all fields at their defaults: ints 0, bool false, and strings and dates null. No
        /// header is created here.
        /// </summary>
        public ReportRequest()
        {
        }

        public String getRequestType()
        {
            return this.requestType;
        }

        public void setRequestType(String requestType)
        {
            this.requestType = requestType;
        }

        public String getBeanName()
        {
            return this.beanName;
        }

        public void setBeanName(String beanName)
        {
            this.beanName = beanName;
        }

        public int getMethodName()
        {
            return this.methodName;
        }

        public void setMethodName(int methodName)
        {
            this.methodName = methodName;
        }

        public int getApp()
        {
            return this.app;
        }

        public void setApp(int app)
        {
            this.app = app;
        }

        public int getNoOfRows()
        {
            return this.noOfRows;
        }

        public void setNoOfRows(int noOfRows)
        {
            this.noOfRows = noOfRows;
        }

        public bool getInitRequest()
        {
            return this.initRequest;
        }

        public void setInitRequest(bool initRequest)
        {
            this.initRequest = initRequest;
        }

        public int getRowNo()
        {
            return this.rowNo;
        }

        public void setRowNo(int rowNo)
        {
            this.rowNo = rowNo;
        }

        public int getDirection()
        {
            return this.direction;
        }

        public void setDirection(int direction)
        {
            this.direction = direction;
        }
        public int getRptResponseMsgType()
        {
            return this.rptResponseMsgType;
        }

        public void setRptResponseMsgType(int rptResponseMsgType)
        {
            this.rptResponseMsgType = rptResponseMsgType;

        }

        public Nullable<DateTime> getFromDate() 
        {
            return fromDate;
        }

        public void setFromDate(Nullable<DateTime> fromDate)
        {
            this.fromDate = fromDate;
        }

        public Nullable<DateTime> getToDate() 
        {
            return toDate;
        }

        public void setToDate(Nullable<DateTime> toDate)
        {
            this.toDate = toDate;
        }

        public String getRoleID()
        {
            return RoleID;
        }

        public void setRoleID(String roleID)
        {
            this.RoleID = roleID;
        }

        public String getUserCode() {
          return userCode;
        }

        public void setUserCode(String userCode) {
          this.userCode = userCode;
        }
    }
}
