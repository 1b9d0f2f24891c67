SELECT c."RecordID" AS "CardId",
       c."CardIdentifier",
       CASE WHEN c."IsIndividual" THEN COALESCE(c."Name", '') || ', ' || COALESCE(c."Name2", '') ELSE c."CompanyName" END AS "EmployeeName",
       c."IsVisible" AS "IsActive",
       d."TaxFileNumber",
       d."SuperannuationFundId",
       f."Description" AS "SuperannuationFundName",
       d."SuperannuationFundMembershipNumber",
       f."EmployerMembershipNumber",
       f."SuperProductId",
       @companyName AS "CompanyName",
       @abn AS "ABN"
FROM "Card" c
LEFT JOIN "EmployeePayrollDetails" d ON d."EmployeeId" = c."RecordID"
LEFT JOIN "SuperannuationFund" f ON f."RecordID" = d."SuperannuationFundId"
WHERE c."CardType" = 17
  AND (@cardId IS NULL OR c."RecordID" = @cardId)
  AND (@identifiersCount IS NULL OR c."IsVisible")
  AND (@customListValue1 IS NULL OR EXISTS (SELECT 1 FROM "CardCustomListValue" v WHERE v."CardRecordId" = c."RecordID" AND v."CustomListValueId" = @customListValue1))
  AND (@customListValue2 IS NULL OR EXISTS (SELECT 1 FROM "CardCustomListValue" v WHERE v."CardRecordId" = c."RecordID" AND v."CustomListValueId" = @customListValue2))
  AND (@customListValue3 IS NULL OR EXISTS (SELECT 1 FROM "CardCustomListValue" v WHERE v."CardRecordId" = c."RecordID" AND v."CustomListValueId" = @customListValue3))
  AND NOT EXISTS (SELECT 1 FROM "Tag" t
                  WHERE @sortedIdentifiers IS NOT NULL AND length(t."Tag") = 1 AND strpos(@sortedIdentifiers, t."Tag") > 0
                    AND NOT EXISTS (SELECT 1 FROM "CardTagMapping" m WHERE m."CardId" = c."RecordID" AND m."TagId" = t."RecordID"))
ORDER BY "EmployeeName", c."RecordID"
