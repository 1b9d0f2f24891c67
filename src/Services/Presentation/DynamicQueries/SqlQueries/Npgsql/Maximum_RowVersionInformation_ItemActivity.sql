SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT a."ChangeCtr" FROM "Activity" a
UNION ALL
SELECT GREATEST(i."ChangeCtr", p."ChangeCtr", s."ChangeCtr", v."ChangeCtr") AS "ChangeCtr"
FROM "Item" i
LEFT JOIN "PurchasedItem" p ON p."ItemId" = i."RecordID"
INNER JOIN "SoldItem" s ON s."ItemId" = i."RecordID"
LEFT JOIN "InventoriedItem" v ON v."ItemId" = i."RecordID") AS "Temp"
