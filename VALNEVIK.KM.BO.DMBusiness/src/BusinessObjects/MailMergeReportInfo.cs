/*
 * Carries a mail-merge report id with optional, nullable start and end dates.
 */
using System;
using VALNEVIK.KM.BO.DMBusiness.KmOutlook;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
	public class MailMergeReportInfo
	{
		public int ReportId { get; set; }

		public DateTime? ReportEndDate { get; set; }

		public DateTime? ReportStartDate { get; set; }
	}
}
