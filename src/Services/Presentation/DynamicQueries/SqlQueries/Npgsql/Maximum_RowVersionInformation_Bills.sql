SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT b."RecordID" AS "Id", b."Description" AS "PurchaseNumber", b."ReferenceForCard" AS "SupplierInvoiceNumber",
       b."CardId", b."DateOccurred", b."CachedAmount" + b."CachedTaxAmount" AS "TotalAmount",
       b."CachedAmount" + b."CachedTaxAmount" - b."AppliedAmount" AS "BalanceDue", b."ChangeCtr"
FROM "BusinessEvent" b
WHERE b."Type" = 7) AS "Temp"
