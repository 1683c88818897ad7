// Stand-in for the app's server: prints what it was started with and exits.
console.log(process.argv.slice(2).join(" ") + " | " + process.cwd() + " | " + process.env.TOMOTOOLPC_APP_DIR);
