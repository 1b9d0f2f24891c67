SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT c."RecordID" AS "Id",
       COALESCE(q."QuoteCount", 0) AS "QuoteCount", COALESCE(o."OrderCount", 0) AS "OrderCount",
       GREATEST(c."ChangeCtr", q."ChangeCtr", o."ChangeCtr") AS "ChangeCtr"
FROM "Card" c
LEFT JOIN (SELECT "CardId", COUNT(*)::int AS "QuoteCount", int8send(MAX(('x' || lpad(encode("ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "ChangeCtr"
           FROM "SaleQuote" GROUP BY "CardId") q ON q."CardId" = c."RecordID"
LEFT JOIN (SELECT "CardId", COUNT(*)::int AS "OrderCount", int8send(MAX(('x' || lpad(encode("ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "ChangeCtr"
           FROM "SaleOrder" GROUP BY "CardId") o ON o."CardId" = c."RecordID"
WHERE c."CardType" = 15 AND (q."CardId" IS NOT NULL OR o."CardId" IS NOT NULL)) AS "Temp"
