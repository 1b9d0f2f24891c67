SELECT * FROM (SELECT i."RecordID" AS "Id", i."ItemNumber", i."ItemName", i."ItemDescription", i."IsInactive",
       p."RecordID" IS NOT NULL AS "IsPurchased", s."RecordID" IS NOT NULL AS "IsSold",
       v."RecordID" IS NOT NULL AS "IsInventoried", COALESCE(v."QuantityOnHandForPurchases", 0) AS "OnHand",
       i."AssetAccountId", i."ExpenseAccountId", i."CostOfSalesAccountId", i."IncomeAccountId",
       i."UseItemDescriptionOnSalesPurchases" AS "UseDescription",
       v."DefaultReceiveLocationId", v."DefaultSellLocationId",
       GREATEST(i."ChangeCtr", p."ChangeCtr", s."ChangeCtr", v."ChangeCtr") AS "ChangeCtr"
FROM "Item" i
LEFT JOIN "PurchasedItem" p ON p."ItemId" = i."RecordID"
INNER JOIN "SoldItem" s ON s."ItemId" = i."RecordID"
LEFT JOIN "InventoriedItem" v ON v."ItemId" = i."RecordID") AS "Items"
WHERE ('x' || lpad(encode("Items"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint > {0} OR {0} = 0
