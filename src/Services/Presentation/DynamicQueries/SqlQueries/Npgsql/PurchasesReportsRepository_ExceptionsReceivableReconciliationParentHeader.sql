-- What the sales posted to the receivables account ({1}) up to the date ({0}) still owe: each
-- sale's total less the customer payments made on it up to the date.
SELECT COALESCE(SUM(p."Total" - p."Paid"), 0) AS "TotalAmountDue",
       COALESCE(SUM(p."TotalForeign" - p."PaidForeign"), 0) AS "TotalAmountDueForeign"
FROM (
    SELECT COALESCE(be."CachedAmount", 0) + COALESCE(be."CachedTaxAmount", 0) AS "Total",
           COALESCE(be."CachedAmountForeign", 0) + COALESCE(be."CachedTaxAmountForeign", 0) AS "TotalForeign",
           COALESCE((SELECT SUM(COALESCE(l."Amount", 0))
                     FROM "BusinessEventLine" l
                     JOIN "BusinessEvent" pay ON pay."RecordID" = l."ParentBusinessEventId"
                     WHERE l."Type" = 43 AND l."SaleEventId" = be."RecordID"
                       AND pay."DateOccurred" < CAST({0} AS date) + 1), 0) AS "Paid",
           COALESCE((SELECT SUM(COALESCE(l."AmountForeign", 0))
                     FROM "BusinessEventLine" l
                     JOIN "BusinessEvent" pay ON pay."RecordID" = l."ParentBusinessEventId"
                     WHERE l."Type" = 43 AND l."SaleEventId" = be."RecordID"
                       AND pay."DateOccurred" < CAST({0} AS date) + 1), 0) AS "PaidForeign"
    FROM "BusinessEvent" be
    WHERE be."Type" = 6
      AND be."DateOccurred" < CAST({0} AS date) + 1
      AND EXISTS (SELECT 1
                  FROM "JournalTransaction" jt
                  JOIN "JournalLine" jl ON jl."JournalTransactionRecordId" = jt."RecordID"
                  WHERE jt."BusinessEventId" = be."RecordID" AND jl."AccountRecordId" = {1})
) p
