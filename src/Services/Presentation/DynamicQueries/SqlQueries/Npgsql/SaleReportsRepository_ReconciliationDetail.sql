SELECT b."RecordID" AS "RecordId", b."RecordID" AS "SaleEventId", b."SourceSaleOrderId", b."CardId", c."CardType",
       b."Description", b."DateOccurred", b."ReferenceForCard", b."PromisedDate", b."SalesPersonId", b."TermsId",
       CASE t."PaymentType"
           WHEN 3 THEN CASE WHEN t."NumberOfDaysForBalanceDue" = 0 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                            WHEN t."NumberOfDaysForBalanceDue" < EXTRACT(DAY FROM b."DateOccurred") THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date + t."NumberOfDaysForBalanceDue"
                            ELSE b."DateOccurred"::date + (LEAST(t."NumberOfDaysForBalanceDue", EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::int) - EXTRACT(DAY FROM b."DateOccurred")::int) END
           WHEN 4 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date + t."NumberOfDaysForBalanceDue"
           WHEN 5 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                       + CASE WHEN t."NumberOfDaysForBalanceDue" = 0 OR t."NumberOfDaysForBalanceDue" > EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')
                              THEN EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')::int
                              ELSE t."NumberOfDaysForBalanceDue" END
           ELSE b."DateOccurred"::date + COALESCE(t."NumberOfDaysForBalanceDue", 0)
       END::timestamp AS "DueDate",
       COALESCE(b."CachedAmount", 0) + COALESCE(b."CachedTaxAmount", 0) AS "OriginalAmount",
       COALESCE(b."CachedAmountForeign", 0) + COALESCE(b."CachedTaxAmountForeign", 0) AS "OriginalAmountForeign",
       COALESCE(b."CachedTaxAmount", 0) AS "TaxAmount",
       COALESCE(b."CachedTaxAmountForeign", 0) AS "TaxAmountForeign",
       COALESCE(b."AppliedAmount", 0) + COALESCE(b."AllocatedAmount", 0) AS "Applied",
       COALESCE(b."AppliedAmountForeign", 0) + COALESCE(b."AllocatedAmountForeign", 0) AS "AppliedForeign",
       COALESCE(b."CachedAmount", 0) + COALESCE(b."CachedTaxAmount", 0) - COALESCE(b."AppliedAmount", 0) - COALESCE(b."AllocatedAmount", 0) AS "BalanceDue",
       COALESCE(b."CachedAmountForeign", 0) + COALESCE(b."CachedTaxAmountForeign", 0) - COALESCE(b."AppliedAmountForeign", 0) - COALESCE(b."AllocatedAmountForeign", 0) AS "BalanceDueForeign",
       COALESCE(b."AllocatedAmount", 0) AS "AllocatedAmount",
       COALESCE(b."AllocatedAmountForeign", 0) AS "AllocatedAmountForeign",
       COALESCE(p."Amount", 0) AS "PaymentAmount", COALESCE(p."AmountForeign", 0) AS "PaymentAmountForeign",
       COALESCE(d."Amount", 0) AS "DiscountAmount", COALESCE(d."AmountForeign", 0) AS "DiscountAmountForeign",
       0::numeric AS "SaleReturns", 0::numeric AS "SaleReturnsForeign",
       COALESCE(r."Amount", 0) AS "Refunds", COALESCE(r."AmountForeign", 0) AS "RefundsForeign",
       COALESCE(o."Amount", 0) AS "SaleOrders", COALESCE(o."AmountForeign", 0) AS "SaleOrdersForeign",
       COALESCE(p."Amount", 0) + COALESCE(d."Amount", 0) - COALESCE(r."Amount", 0) AS "PaymentApplied",
       COALESCE(p."AmountForeign", 0) + COALESCE(d."AmountForeign", 0) - COALESCE(r."AmountForeign", 0) AS "PaymentAppliedForeign",
       f."Amount" AS "FreightAmount", f."AmountForeign" AS "FreightAmountForeign",
       0::numeric AS "ExtraPayment", 0::numeric AS "ExtraPaymentForeign",
       cat."CategoryName" AS "Category",
       CASE WHEN sp."IsIndividual" THEN TRIM(COALESCE(sp."Name2", '') || ' ' || COALESCE(sp."Name", '')) ELSE sp."CompanyName" END AS "Salesperson",
       COALESCE(t."PaymentType", 0) AS "TermPaymentTypeInt",
       COALESCE(t."NumberOfDaysForDiscount", 0) AS "NumberOfDaysForDiscount",
       COALESCE(t."NumberOfDaysForBalanceDue", 0) AS "NumberOfDaysForBalanceDue",
       COALESCE(t."DiscountForEarlyPayment", 0) AS "DiscountForEarlyPayment",
       COALESCE(t."ChargeForLatePayment", 0) AS "ChargeForLatePayment"
FROM "BusinessEvent" b
JOIN "Card" c ON c."RecordID" = b."CardId"
LEFT JOIN "Term" t ON t."RecordID" = b."TermsId"
LEFT JOIN "Category" cat ON cat."RecordID" = b."CategoryId"
LEFT JOIN "Card" sp ON sp."RecordID" = b."SalesPersonId"
LEFT JOIN (SELECT l."SaleEventId", SUM(l."Amount") AS "Amount", SUM(l."AmountForeign") AS "AmountForeign"
           FROM "BusinessEventLine" l WHERE l."Type" = 43 AND (l."AccountId" IS NULL OR l."AccountId" <> {2}) GROUP BY l."SaleEventId") p ON p."SaleEventId" = b."RecordID"
LEFT JOIN (SELECT l."SaleEventId", SUM(l."Amount") AS "Amount", SUM(l."AmountForeign") AS "AmountForeign"
           FROM "BusinessEventLine" l WHERE l."Type" = 46 GROUP BY l."SaleEventId") d ON d."SaleEventId" = b."RecordID"
LEFT JOIN (SELECT l."SaleEventId", SUM(l."Amount") AS "Amount", SUM(l."AmountForeign") AS "AmountForeign"
           FROM "BusinessEventLine" l WHERE l."Type" = 45 GROUP BY l."SaleEventId") r ON r."SaleEventId" = b."RecordID"
LEFT JOIN (SELECT l."SaleOrderId", SUM(l."Amount") AS "Amount", SUM(l."AmountForeign") AS "AmountForeign"
           FROM "BusinessEventLine" l WHERE l."Type" = 44 GROUP BY l."SaleOrderId") o ON o."SaleOrderId" = b."SourceSaleOrderId"
LEFT JOIN (SELECT l."ParentBusinessEventId", SUM(l."Amount") AS "Amount", SUM(l."AmountForeign") AS "AmountForeign"
           FROM "BusinessEventLine" l WHERE l."Type" = 22 GROUP BY l."ParentBusinessEventId") f ON f."ParentBusinessEventId" = b."RecordID"
WHERE b."Type" = 6 AND b."CardId" IS NOT NULL {0} {1}
ORDER BY b."CardId", b."DateOccurred", b."RecordID"
