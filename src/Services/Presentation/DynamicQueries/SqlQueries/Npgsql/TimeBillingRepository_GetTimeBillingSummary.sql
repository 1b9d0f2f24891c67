SELECT "as"."RecordID" AS "ActivitySlipRecordID",
       "as"."Identifier" AS "SlipID",
       "as"."Date",
       "as"."Notes" AS "ActivitySlipNotes",
       "as"."Rate" AS "ActivitySlipRate",
       "as"."UnitCount" AS "Units",
       CASE WHEN act."UnitType" = 0 THEN "as"."UnitCount" ELSE 0 END AS "Hours",
       CASE WHEN act."UnitType" = 0 THEN "as"."AdjustmentCount" ELSE 0 END AS "AdjustmentHours",
       CASE WHEN act."UnitType" = 0 THEN "as"."AlreadyBilledCount" ELSE 0 END AS "BilledHours",
       CASE WHEN act."UnitType" = 0 THEN "as"."UnitCount" + "as"."AdjustmentCount" - "as"."AlreadyBilledCount" ELSE 0 END AS "BalanceHours",
       "as"."AdjustmentCount" AS "AdjustmentNo",
       "as"."UnitCount" + "as"."AdjustmentCount" AS "BillableNo",
       "as"."AlreadyBilledCount" AS "BilledNo",
       "as"."UnitCount" + "as"."AdjustmentCount" - "as"."AlreadyBilledCount" AS "BalanceNo",
       round("as"."Rate" * "as"."UnitCount", 2) AS "Amount",
       "as"."AdjustmentAmount" AS "AdjustAmount",
       round("as"."Rate" * "as"."UnitCount", 2) + "as"."AdjustmentAmount" AS "BillableAmount",
       "as"."AlreadyBilledAmount" AS "BilledAmount",
       round("as"."Rate" * "as"."UnitCount", 2) + "as"."AdjustmentAmount" - "as"."AlreadyBilledAmount" AS "BalanceAmount",
       CASE WHEN act."Chargeable" THEN round("as"."Rate" * "as"."UnitCount", 2) + "as"."AdjustmentAmount" ELSE 0 END AS "Charge",
       CASE WHEN act."Chargeable" THEN 0 ELSE round("as"."Rate" * "as"."UnitCount", 2) + "as"."AdjustmentAmount" END AS "NonCharge",
       round("as"."UnitCount" * COALESCE(epd."CostPerHour", sbd."CostPerHour", 0), 2) AS "EstCost",
       round("as"."Rate" * "as"."UnitCount", 2) + "as"."AdjustmentAmount" - round("as"."UnitCount" * COALESCE(epd."CostPerHour", sbd."CostPerHour", 0), 2) AS "EstProfit",
       CASE WHEN act."Chargeable" AND round("as"."Rate" * "as"."UnitCount", 2) + "as"."AdjustmentAmount" - "as"."AlreadyBilledAmount" = 0
                 AND "as"."UnitCount" + "as"."AdjustmentCount" - "as"."AlreadyBilledCount" = 0 THEN 1
            WHEN "as"."AlreadyBilledAmount" <> 0 OR "as"."AlreadyBilledCount" <> 0 THEN 2
            ELSE 3 END AS "ActivitySlipStatus",
       "as"."ElapsedTime" AS "Elapsed",
       "as"."StartTime",
       "as"."EndTime",
       CASE WHEN "as"."EndTime" IS NOT NULL THEN "as"."EndTime" ELSE NULL END AS "FinishDate",
       "as"."CustomerId" AS "ActivitySlipCustomerId",
       "as"."JobId" AS "ActivitySlipJobId",
       COALESCE((SELECT be."RecordID"
                 FROM "ActivitySlipTransactionLine" tl
                 JOIN "BusinessEvent" be ON be."ActivitySlipTransactionId" = tl."ActivitySlipTransactionId"
                 WHERE tl."ActivitySlipId" = "as"."RecordID"
                 ORDER BY be."RecordID" DESC
                 LIMIT 1), 0) AS "BusinessEventId",
       pay."DateOccurred" AS "PayChequeDate",
       pay."Description" AS "PayChequeNo",
       act."RecordID" AS "ActvityRecordID",
       act."Identifier" AS "ActitityIdentifier",
       act."Name" AS "ActivityName",
       act."Description",
       act."Chargeable" AS "ActivityStatus",
       COALESCE(act."UnitType", 0) AS "ActivityUnitType",
       act."UnitDescription" AS "UnitOfMeasure",
       act."RateToUse" AS "ActivityRateToUse",
       act."Rate" AS "ActivityRateBasis",
       tc."Code" AS "SoldTaxCodeCode",
       COALESCE(tc."TaxCodeType", 0) AS "SoldTaxCodeType",
       acc."AcctType" AS "IncomeAccountType",
       acc."Identifier" AS "IncomeAccountIdentifier",
       pc."Description" AS "PayrollCategoryDescription",
       cus."RecordID",
       cus."IsIndividual",
       cus."Name",
       cus."Name2",
       cus."CompanyName",
       cus."CardIdentifier" AS "CustomerCardIdentifier",
       COALESCE(csd."BillingRate", 0) AS "SellingDetailsBillingRate",
       pro."RecordID" AS "ProviderRecordID",
       pro."CardType" AS "ProviderCardType",
       pro."IsIndividual" AS "ProviderIsIndividual",
       pro."Name" AS "ProviderName",
       pro."Name2" AS "ProviderName2",
       pro."CompanyName" AS "ProviderCompanyName",
       pro."CardIdentifier" AS "ProviderCardIdentifier",
       COALESCE(epd."CostPerHour", sbd."CostPerHour", 0) AS "CostPerHour",
       COALESCE(epd."BillingRate", sbd."BillingRate", 0) AS "BillingRate",
       j."RecordID" AS "Job",
       COALESCE(j."RecordID", 0) AS "JobRecordID",
       j."Identifier" AS "JobIdenitifier",
       j."Name" AS "JobName",
       j."Description" AS "JobDescription",
       j."Contact" AS "JobContact",
       j."Manager" AS "JobManager",
       j."IsActive" AS "JobIsActive",
       j."IsTrackReimbursements" AS "JobIsTrackReimbursements",
       COALESCE(j."PercentCompleted", 0) AS "JobPercentCompleted",
       j."StartDate" AS "JobStartDate",
       pj."Identifier" AS "ParentJobIdentifier",
       jc."RecordID" AS "JobCustomerRecordID",
       jc."IsIndividual" AS "JobCustomerIsIndividual",
       jc."Name" AS "JobCustomerName",
       jc."Name2" AS "JobCustomerName2",
       jc."CompanyName" AS "JobCustomerCompanyName"
FROM "ActivitySlip" "as"
JOIN "Activity" act ON act."RecordID" = "as"."ActivityId"
JOIN "Card" pro ON pro."RecordID" = "as"."ProviderCardId"
LEFT JOIN "Card" cus ON cus."RecordID" = "as"."CustomerId"
LEFT JOIN "CustomerSellingDetails" csd ON csd."CustomerId" = "as"."CustomerId"
LEFT JOIN "EmployeePayrollDetails" epd ON epd."EmployeeId" = "as"."ProviderCardId"
LEFT JOIN "SupplierBuyingDetails" sbd ON sbd."SupplierId" = "as"."ProviderCardId"
LEFT JOIN "TaxCode" tc ON tc."RecordID" = act."SoldTaxCodeId"
LEFT JOIN "Account" acc ON acc."RecordID" = act."IncomeAccountId"
LEFT JOIN "PayrollCategory" pc ON pc."RecordID" = "as"."HourlySalaryPayrollCategoryId"
LEFT JOIN "Job" j ON j."RecordID" = "as"."JobId"
LEFT JOIN "Job" pj ON pj."RecordID" = j."ParentPtr"
LEFT JOIN "Card" jc ON jc."RecordID" = j."CustomerCardId"
LEFT JOIN LATERAL (SELECT be."DateOccurred", be."Description"
                   FROM "EmployeePaymentEventTimeAllocation" ta
                   JOIN "BusinessEvent" be ON be."RecordID" = ta."EmployeePaymentEventId"
                   WHERE ta."ActivitySlipId" = "as"."RecordID"
                   ORDER BY be."DateOccurred" DESC, be."RecordID" DESC
                   LIMIT 1) pay ON true
WHERE "as"."Date" >= @fromDate AND "as"."Date" <= @toDate{0}
ORDER BY "as"."Date", "as"."RecordID"
