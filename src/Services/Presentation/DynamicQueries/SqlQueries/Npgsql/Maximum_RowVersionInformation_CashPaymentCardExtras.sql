SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT GREATEST(c."ChangeCtr", sb."ChangeCtr", cs."ChangeCtr", sp."ChangeCtr", ea."ChangeCtr", bd."ChangeCtr") AS "ChangeCtr",
       c."RecordID" AS "CardRecordId", c."ChangeCtr" AS "CardChangeCtr"
FROM "Card" c
LEFT JOIN "SupplierBuyingDetails" sb ON sb."SupplierId" = c."RecordID"
LEFT JOIN "CustomerSellingDetails" cs ON cs."CustomerId" = c."RecordID"
LEFT JOIN "SupplierPaymentDetails" sp ON sp."SupplierId" = c."RecordID"
LEFT JOIN LATERAL (SELECT e."ChangeCtr", e."BankingDetailsId" FROM "EmployeePayAllocation" e
                   WHERE e."EmployeeId" = c."RecordID" ORDER BY e."AllocationIndex" LIMIT 1) ea ON TRUE
LEFT JOIN "BankingDetails" bd ON bd."RecordID" = COALESCE(sp."BankingDetailsId", ea."BankingDetailsId")) AS "Temp"
