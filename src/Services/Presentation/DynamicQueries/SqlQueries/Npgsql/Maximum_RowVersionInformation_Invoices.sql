SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT b."RecordID" AS "Id", b."Description" AS "InvoiceNumber", b."ReferenceForCard" AS "CustomerPONumber",
       b."CardId", b."DateOccurred", b."CachedAmount" + b."CachedTaxAmount" AS "TotalAmount",
       b."CachedAmount" + b."CachedTaxAmount" - b."AppliedAmount" AS "BalanceDue",
       b."SourceSaleOrderId" AS "SaleOrderId", b."ChangeCtr"
FROM "BusinessEvent" b
WHERE b."Type" = 6) AS "Temp"
