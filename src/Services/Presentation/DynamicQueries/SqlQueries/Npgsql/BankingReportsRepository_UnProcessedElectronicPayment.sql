SELECT e."RecordID" AS "Id",
       e."Description" AS "ChequeNo",
       e."DateOccurred",
       CASE WHEN c."RecordID" IS NULL THEN ''
            WHEN NOT c."IsIndividual" THEN c."CompanyName"
            WHEN COALESCE(c."Name2", '') = '' THEN c."Name"
            ELSE c."Name" || ', ' || c."Name2" END AS "CardName",
       COALESCE(c."CardType", 0) AS "CardType",
       e."Memo",
       e."Text01" AS "Remittance",
       e."Text02" AS "Text",
       e."DateOccurredIs13Period",
       e."ForeignCurrencyId",
       s."StartTime" AS "SessionDate",
       j."JournalType",
       e."CardId",
       e."Type" AS "BusinessEventTypeID",
       (SELECT MIN(l."JobId") FROM "BusinessEventLine" l WHERE l."ParentBusinessEventId" = e."RecordID") AS "JobsID",
       e."CategoryId" AS "CategoryID",
       COALESCE(e."CachedAmount", 0) + COALESCE(e."CachedTaxAmount", 0) AS "Amount",
       CASE WHEN e."ForeignCurrencyId" IS NULL THEN NULL
            ELSE COALESCE(e."CachedAmountForeign", 0) + COALESCE(e."CachedTaxAmountForeign", 0) END AS "AmountForeign",
       e."AccountId"
FROM "BusinessEvent" e
LEFT JOIN "Card" c ON c."RecordID" = e."CardId"
LEFT JOIN "Session" s ON s."RecordID" = e."SessionId"
LEFT JOIN LATERAL (SELECT jt."JournalType" FROM "JournalTransaction" jt
                   WHERE jt."BusinessEventId" = e."RecordID" ORDER BY jt."RecordID" LIMIT 1) j ON TRUE
WHERE e."Type" IN (4, 14, 17)
  AND e."IsElectronicallyProcessed" = FALSE
  AND e."AccountId" IS NOT NULL
