SELECT c."RecordID" AS "CardRecordId", c."ChangeCtr" AS "CardChangeCtr",
       sb."ChangeCtr" AS "SupplierBuyingDetailsChangeCtr", cs."ChangeCtr" AS "CustomerSellingDetailsChangeCtr",
       sp."ChangeCtr" AS "SupplierPaymentDetailsChangeCtr", ea."ChangeCtr" AS "EmployeePayAllocationChangeCtr",
       bd."ChangeCtr" AS "BankingDetailsChangeCtr",
       COALESCE(sb."Memo", cs."Memo") AS "Memo", sb."ExpenseAccountId", sb."TaxablePaymentsReporting",
       bd."Detail1", bd."Detail2", bd."Detail3"
FROM "Card" c
LEFT JOIN "SupplierBuyingDetails" sb ON sb."SupplierId" = c."RecordID"
LEFT JOIN "CustomerSellingDetails" cs ON cs."CustomerId" = c."RecordID"
LEFT JOIN "SupplierPaymentDetails" sp ON sp."SupplierId" = c."RecordID"
LEFT JOIN LATERAL (SELECT e."ChangeCtr", e."BankingDetailsId" FROM "EmployeePayAllocation" e
                   WHERE e."EmployeeId" = c."RecordID" ORDER BY e."AllocationIndex" LIMIT 1) ea ON TRUE
LEFT JOIN "BankingDetails" bd ON bd."RecordID" = COALESCE(sp."BankingDetailsId", ea."BankingDetailsId")
